/*
 * Delegate that reports progress for an id and passes a callback receiving a bool.
 */
using System;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
