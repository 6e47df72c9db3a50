/*
 * Names Chartboost impression error codes with fixed integer values; no member takes the value 7.
 */
using UnityEngine;

namespace ChartboostSDK{
	public enum CBImpressionError {
		Internal = 0,
		InternetUnavailable = 1,
		TooManyConnections = 2,
		WrongOrientation = 3,
		FirstSessionInterstitialsDisabled = 4,
		NetworkFailure = 5,
		NoAdFound = 6,
		ImpressionAlreadyVisible = 8,
		NoHostActivity = 9,
		UserCancellation = 10
	}
}
