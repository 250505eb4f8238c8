/*
 * Contract for SKU suggestions and purchase logging. Init takes API and secret keys, plus a debug
 * flag that defaults to false and an endpoint that defaults to null. Suggested SKUs arrive in an
 * OrderedDictionary, which keeps entry order, while all SKUs arrive in a Dictionary. One
 * suggestion overload takes default SKUs in place of a failure callback. Purchases can be logged
 * with or without a timestamp, and sessions are marked at start and end.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

public interface IIxty
{
	void Init(string apiKey, string secretKey, bool isDebug = false, string endpoint = null);

	void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, Action<string> onFailure, string[] limitSKUs);

	void GetSuggestedSKUs(Action<OrderedDictionary> onSuccess, string[] defaultSKUs, string[] limitSKUs);

	void GetAllSKUs(Action<Dictionary<string, string>> onSuccess, Action<string> onFailure, string[] limitSKUs = null);

	void LogPurchase(string sku, string orderId, long timestamp);

	void LogPurchase(string sku, string orderId);

	void LogSessionStart();

	void LogSessionEnd();
}
