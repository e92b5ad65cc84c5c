// Stand-in for Simple Android Notifications (namespace Assets.SimpleAndroidNotifications), a device
// service: SendCustom logs the notification and keeps it as scheduled; CancelAllDisplayed clears them.
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.SimpleAndroidNotifications.Data;
using Assets.SimpleAndroidNotifications.Enums;

namespace Assets.SimpleAndroidNotifications {
    public static class NotificationManager {
        public static readonly List<NotificationParams> scheduled = new List<NotificationParams>();

        public static int SendCustom(NotificationParams notificationParams) {
            // Nothing is scheduled on a device here; the notification is only recorded in the list
            // and logged.
            scheduled.Add(notificationParams);
            Debug.Log("Notification " + notificationParams.Id + " in " + notificationParams.Delay + ": " + notificationParams.Title + " - " + notificationParams.Message);
            return notificationParams.Id;
        }

        public static void CancelAllDisplayed() {
            scheduled.Clear();
            Debug.Log("Notifications cancelled");
        }
    }
}

namespace Assets.SimpleAndroidNotifications.Data {
    public class NotificationParams {
        public int Id;
        public string GroupName;
        public string GroupSummary;
        public TimeSpan Delay;
        public string Title;
        public string Message;
        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
        public string LargeIcon;
    }
}

namespace Assets.SimpleAndroidNotifications.Enums {
    public enum NotificationIcon { Message }
}
