/*
 * Records one accepted gift: who sent it, the message, the item and how its amount changed, and
 * the rubies before, the change and after. SerializeJson extends the base JSON with those values,
 * and ReportAcceptGift builds one stat, queues it on StatisticCollector and flushes at once rather
 * than waiting for a batch.
 */
using Boomlagoon.JSON;

class AcceptGiftStat : GameStat {
	public string senderId;
	public string message;
	public string itemId;
	public int deltaAmount;
	public int finalAmount;
	
	//result of accepting modifies virtual currency
	public int startRubies;
	public int deltaRubies;
	public int finalRubies;
	
	/// <summary>
	/// Only non-null strings and non-zero numbers are written, so a value of 0 (for example
	/// deltaRubies = 0) leaves its key out, the same as an unset field.
	/// </summary>
	public override JsonObject SerializeJson() {
		JsonObject json = base.SerializeJson();
		if (senderId != null) { json.Add("senderId", senderId); }
		if (message != null) { json.Add("message", message); }
		if (itemId != null) { json.Add("itemId", itemId); }
		if (deltaAmount != 0) { json.Add("deltaAmount", deltaAmount); }
		if (finalAmount != 0) { json.Add("finalAmount", finalAmount); }
		if (startRubies != 0) { json.Add("startRubies", startRubies); }
		if (deltaRubies != 0) { json.Add("deltaRubies", deltaRubies); }
		if (finalRubies != 0) { json.Add("finalRubies", finalRubies); }
		return json;
	}
	
	static public void ReportAcceptGift(string senderId, string message, string itemId,
	                                    int deltaAmount, int finalAmount,
	                                    int startRubies, int deltaRubies, int finalRubies) {
		AcceptGiftStat stat = new AcceptGiftStat {
			senderId    = senderId,
			message     = message,
			itemId      = itemId,
			deltaAmount = deltaAmount,
			finalAmount = finalAmount,
			startRubies = startRubies,
			deltaRubies = deltaRubies,
			finalRubies = finalRubies
		};
		
		StatisticCollector.Add (stat);
		StatisticCollector.Flush ();
	}
}
