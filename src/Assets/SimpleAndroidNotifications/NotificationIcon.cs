/*
 * Six named icon choices for notifications in this namespace.
 */
using Assets.SimpleAndroidNotifications;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public enum NotificationIcon
	{
		Bell,
		Clock,
		Event,
		Heart,
		Message,
		Star
	}
}
