// Stand-in for the store (in-app purchases): billing is not rebuilt, so every purchase answers unpaid and NoAdsSuccess is never raised here.
using System;

public class IAPController
{
	public static IAPController m_Instance = new();

	public void BuyProductID(string productId) => Console.WriteLine("store: " + productId + " not bought");
}
