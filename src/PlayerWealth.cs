/*
 * Wealth store contract. It gets and sets amounts per WealthType, tracks enchants, consumes an
 * amount under a TransactionType and reports success as a bool, and adds amounts locally with a
 * timestamp. It also keeps LastHeartIncrease.
 */
using System;

public interface PlayerWealth
{
	DateTime LastHeartIncrease
	{
		get;
		set;
	}

	int Get(WealthType resourceType);

	void Set(WealthType resourceType, int amount);

	bool HasEnchant(WealthType itemType);

	void GiveEnchant(WealthType itemType);

	bool Consume(WealthType resourceType, int value, TransactionType type);

	void AddLocally(WealthType key, int amount, TransactionType txType, DateTime when);
}
