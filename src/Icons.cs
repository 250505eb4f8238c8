/*
 * Icon kinds with implicit values, from VIP at 0 to NoAds at 17.
 */
using UnityEngine;

public enum Icons
{
	VIP,
	Life,
	AddLife,
	Gold,
	Ruby,
	Gift,
	Key,
	Time,
	LifeBroken,
	LifeUnlimited,
	Star,
	Mail,
	Accept,
	Reject,
	Warning,
	Friend,
	RubyBig,
	NoAds
}
