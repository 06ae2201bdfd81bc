// Stand-in for the store's billing plug-in (not its code): no store is reached, nothing is charged and
// nothing is ever paid.
using System;

public class GoogleIAB
{
	public static void purchaseProduct (string sku)
	{
		Console.WriteLine ("purchaseProduct " + sku + ": not paid");
	}
}
