// Stand-in for the platform's app store (StoreKit, not available here): it records what was asked, answers product requests from its product table, and answers every purchase unpaid unless a test sets AnswerPaid.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AppStoreProduct
{
	public string id;
	public float price;
	public string currencySymbol;

	public AppStoreProduct(string id, float price, string currencySymbol)
	{
		this.id = id;
		this.price = price;
		this.currencySymbol = currencySymbol;
	}
}

public enum AppStoreAnswer { Paid, Cancelled, Failed }

public static class AppStoreService
{
	// The products the store holds, by id; the host or a test fills it. Empty: no products are found.
	public static readonly Dictionary<string, AppStoreProduct> Products = new Dictionary<string, AppStoreProduct>();
	// Set only by a test: purchases of held products are then answered paid.
	public static bool AnswerPaid;
	public static readonly List<string> Requests = new List<string>();

	// Answers with the held products among the ids; without a connection (Application.internetReachable false) it never answers.
	public static void RequestProducts(string[] ids, Action<List<AppStoreProduct>> answer)
	{
		Requests.Add("products:" + string.Join(",", ids));
		if (!Application.internetReachable) return;
		List<AppStoreProduct> found = new List<AppStoreProduct>();
		foreach (string id in ids)
		{
			AppStoreProduct p;
			if (Products.TryGetValue(id, out p)) found.Add(p);
		}
		answer(found);
	}

	// Unpaid: cancelled for a held product, failed for one the store does not hold.
	public static void Purchase(string id, Action<string, AppStoreAnswer> answer)
	{
		Requests.Add("purchase:" + id);
		if (!Application.internetReachable) return;
		if (!Products.ContainsKey(id)) answer(id, AppStoreAnswer.Failed);
		else answer(id, AnswerPaid ? AppStoreAnswer.Paid : AppStoreAnswer.Cancelled);
	}

	public static void Reset() { Products.Clear(); Requests.Clear(); AnswerPaid = false; }
}
