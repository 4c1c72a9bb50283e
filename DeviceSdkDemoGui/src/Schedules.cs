/*
 * Holds a schedule as an ID, a name and a list of days, each day being a list of minute intervals.
 * Static converters build the matching DeviceSDK structures top-down: a schedule converts each
 * day, and a day converts each interval, keeping list order. Name stays on the managed side and is
 * what ToString shows.
 */
using TorlaRel;
using System;
using System.Collections.Generic;

namespace DeviceSdkDemoGui
{
    class ScheduleInterval
    {
        public UInt32 StartMinute { get; set; }
        public UInt32 EndMinute { get; set; }
        public static DeviceSDK.DSDK_SCHEDULE_INTERVAL ConvertToScheduleInterval(ScheduleInterval dev_interval)
        {
            DeviceSDK.DSDK_SCHEDULE_INTERVAL api_interval = new DeviceSDK.DSDK_SCHEDULE_INTERVAL();
            // Minutes are copied unchanged, with no check that the start comes before the end.
            api_interval.start_minute = dev_interval.StartMinute;
            api_interval.end_minute = dev_interval.EndMinute;
            return api_interval;
        }
    }

    class ScheduleDay
    {
        public IList<ScheduleInterval> Intervals { get; set; }
        public static DeviceSDK.DSDK_SCHEDULE_DAY ConvertToScheduleDay(ScheduleDay dev_day)
        {
            DeviceSDK.DSDK_SCHEDULE_DAY api_day = new DeviceSDK.DSDK_SCHEDULE_DAY();
            api_day.intervals = new List<DeviceSDK.DSDK_SCHEDULE_INTERVAL>();
            // Intervals must not be null, since foreach over null throws; an empty list gives a
            // day with no intervals.
            foreach (ScheduleInterval interval in dev_day.Intervals)
                api_day.intervals.Add(ScheduleInterval.ConvertToScheduleInterval(interval));
            return api_day;
        }
    }

    class DeviceSchedule
    {
        public UInt32 ID { get; set; }
        public IList<ScheduleDay> Days { get; set; }
        public String Name { get; set; }

        public static DeviceSDK.DSDK_SCHEDULE_DATA ConvertToScheduleData(DeviceSchedule dev_schedule)
        {
            DeviceSDK.DSDK_SCHEDULE_DATA api_schedule = new DeviceSDK.DSDK_SCHEDULE_DATA();
            // Only the ID and days go into the SDK structure; Name is not carried over.
            api_schedule.id = dev_schedule.ID;
            api_schedule.days = new List<DeviceSDK.DSDK_SCHEDULE_DAY>();
            // Days must not be null either.
            foreach (ScheduleDay day in dev_schedule.Days)
                api_schedule.days.Add(ScheduleDay.ConvertToScheduleDay(day));
            return api_schedule;
        }

        public override string ToString()
        {
            // Returns null when Name was never set.
            return this.Name;
        }
    }
}
