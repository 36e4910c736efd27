using DevExpress.XtraCharts;

namespace WifiMonitor.UserControls
{
    /// <summary>
    /// The RSSI history chart: one series per HistoryItem.Name, with Time as the argument and Value
    /// as the value, on an XY diagram.
    /// </summary>
    public class XtraChartControl : ChartControl
    {
        public XtraChartControl()
        {
            Diagram = new XYDiagram();
            SeriesDataMember = "Name";
            SeriesTemplate.ArgumentDataMember = "Time";
            SeriesTemplate.ValueDataMembers.AddRange(new string[] { "Value" });
        }
    }
}
