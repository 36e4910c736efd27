/*
 * Scale helpers for drawing networks on rings around a centre. Ring spacing and ring count grow
 * with the radius, and signal strength maps to a distance from the centre.
 */
using Native;
using System.Security;
using System.Runtime.ConstrainedExecution;
using System.Runtime.CompilerServices;

internal partial class Module1 {

	/// <summary>
	/// A radius of 80 falls in the middle band, giving step 20 here and 8 divisions below.
	/// </summary>
	internal static int GetRadiusStep(float radii) {
		if (radii < 60) {
			return 10;
		} else if (radii < 100) {
			return 20;
		} else {
			return 30;
		}
	}

	internal static int GetRadiusDivisions(float radii) {
		if (radii < 60) {
			return 4;
		} else if (radii < 100) {
			return 8;
		} else {
			return 10;
		}
	}

	internal static void ComputeNetworkDistances(sharpwrapi.WrapiAdapter adapter, float radii, int count) {
		float min_dist = (float)(radii * 12d / 70);
		sharpwrapi.WrapiNetwork n;
		int i;
		float slope;

		i = 0;
		if (0 < count) {
			do {
				n = adapter.networks[i];
				if (null != n) {
					// Maps RSSI linearly so that -50 lands at min_dist and -100 at radii. With
					// radii 70, min_dist is 12 and the slope is -1.16, so RSSI -75 gives 41.
					// Stronger signals are clamped to min_dist.
					slope = (float)(((double)radii - min_dist) / -50d);
					n.distance =
						(float)((double)n.RSSI * slope + (float)(slope * 50d + min_dist));
					if (n.distance < min_dist) {
						n.distance = min_dist;
					}
				}
				i++;
			} while (i < count);
		}
	}

	/// <summary>
	/// RSSI -45 weighs 5, -85 weighs 20, and -90 or weaker weighs 40.
	/// </summary>
	internal static int GetRssiWeight(int rssi) {
		if (rssi > -20) {
			return 2;
		}
		if (rssi > -30) {
			return 3;
		}
		if (rssi > -40) {
			return 4;
		}
		if (rssi > -50) {
			return 5;
		}
		if (rssi > -60) {
			return 6;
		}
		if (rssi > -70) {
			return 7;
		}
		if (rssi > -80) {
			return 10;
		}
		if (rssi <= -90) {
			return 40;
		} else {
			return 20;
		}
	}
}
