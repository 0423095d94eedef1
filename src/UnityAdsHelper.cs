using System;
using UnityEngine.Advertisements;

/// <summary>
/// Unity Ads for the reward button: an ad is ready once ads are initialized and one is ready for the
/// zone, and the reward runs only for an ad watched to the end.
/// </summary>
public class UnityAdsHelper
{
	public static bool IsReady(string zoneId)
	{
		return Advertisement.isInitialized && Advertisement.IsReady(zoneId);
	}

	public static void ShowAd(string zoneId, Action onFinished)
	{
		ShowOptions opciones = new ShowOptions();
		opciones.resultCallback = (ShowResult resultado) =>
		{
			if (resultado == ShowResult.Finished && onFinished != null)
			{
				onFinished();
			}
		};
		Advertisement.Show(zoneId, opciones);
	}
}
