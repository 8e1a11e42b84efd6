/*
 * Converts server timestamps (whole seconds since 1970) into display dates and times, and formats
 * countdown or elapsed seconds as text. Most timestamp formatters go through getDateTime, which
 * applies the fixed timeZone hour offset. getSeverTime, getChatTime and the getLeaveTime methods
 * read the shared serverTime. getTime and UnixTimeStamp use the machine's own time zone instead.
 */
using System;
using Zero.ZeroEngine.Game;

public class TimeUtils {
	/// <summary>
	/// Shared server clock; curServerTime is read as seconds since 1970 and is the "now" for
	/// elapsed-time and chat-date comparisons.
	/// </summary>
	public static ServerTime serverTime = new ServerTime();
    /// <summary>
    /// Hour offset added by ToLocalTime, so it affects getDateTime and getSeverTime but not getTime
    /// or UnixTimeStamp.
    /// </summary>
    public static sbyte timeZone = 8;
    private static DateTime dt1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0);

    public static DateTime getSeverTime() {
        // With timeZone 8 and curServerTime 0, this yields 1970-01-01 08:00.
        return ToLocalTime(new DateTime(1970, 1, 1).AddSeconds(serverTime.curServerTime));
    }

    public static DateTime getDateTime(double timeStamp) {
        DateTime dateTime = ToLocalTime(new DateTime(1970, 1, 1));
        // Appending seven zeros multiplies whole seconds by 10,000,000, the number of ticks per
        // second, so 60 becomes 600000000 ticks, which is 60 seconds.
        long lTime = long.Parse(timeStamp + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dateTime.Add(toNow);
    }

    private static DateTime ToLocalTime(DateTime dt) {
        return dt.AddHours(timeZone);
    }

    public static int UnixTimeStamp {
        get {
            DateTime arg1 = DateTime.Parse("01/01/1970");
            // The epoch is shifted by the machine's current time zone, so the difference from the
            // local DateTime.Now comes out in Unix seconds.
            return (int) (Convert.ToUInt32((DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(arg1)).TotalSeconds));
        }
    }

    public static long UnixMillSec {
        get {
            return (long)DateTime.UtcNow.Subtract(dt1970).TotalMilliseconds;
        }
    }

    public static string getTime(int time) {
        var str = string.Empty;
        var serverTime = new DateTime(1970, 1, 1);
        // ToLocalTime here uses the machine time zone, not the timeZone field.
        serverTime = serverTime.AddSeconds(time).ToLocalTime();
        str = string.Format("{0:HH:mm:ss}", serverTime);
        return str;
    }

    /// <summary>
    ///     獲取時間
    /// </summary>
    /// <returns>yyyy/MM/dd HH:mm:ss</returns>
    public static string GetTimeYyyymmddHhmmss(uint timeStamp) {
        return string.Format("{0:yyyy/MM/dd HH:mm:ss}", getDateTime(timeStamp));
    }

    public static string GetTimeYyyymmddHhmmss2(uint timeStamp) {
        return string.Format("{0:yyyy-MM-dd HH:mm:ss}", getDateTime(timeStamp));
    }

    /// <summary>
    ///     獲取年月日時分
    /// </summary>
    /// <returns>yyyy年M月d日 HH:mm</returns>
    public static string GetTimeYyyymdHhmm(uint timeStamp) {
        return string.Format("{0:yyyy年M月d日 HH:mm}", getDateTime(timeStamp));
    }

    /// <summary>
    ///     獲取月日時分秒
    /// </summary>
    /// <returns>MM月dd日 HH:mm:ss</returns>
    public static string GetTimeMmddHhmmss(uint timeStamp) {
        return string.Format("{0:MM月dd日 HH:mm:ss}", getDateTime(timeStamp));
    }

    /// <summary>
    ///     獲取月日時分
    /// </summary>
    /// <returns>MM-dd HH:mm</returns>
    public static string GetTimeMmddHhmm(uint timeStamp) {
        return string.Format("{0:MM-dd HH:mm}", getDateTime(timeStamp));
    }

    public static string getChatTime(uint time) {
        var chatTime = getDateTime(time);
        var cur = getSeverTime();
        // A message from an earlier month shows its date; otherwise the day-of-month difference
        // picks the label. For example, day 14 seen on day 15 gives "昨天 HH:mm", and the same day
        // gives just HH:mm.
        if (chatTime.Month < cur.Month) {
            return GetTimeMmddHhmm(time);
        } else if (cur.Day == chatTime.Day + 1) {
            return "昨天 " + GetTimeHHmm(time);
        } else if (cur.Day == chatTime.Day + 2) {
            return "前天 " + GetTimeHHmm(time);
        } else if (cur.Day == chatTime.Day) {
            return GetTimeHHmm(time);
        }
        return GetTimeMmddHhmm(time);
    }

    /// <summary>
    ///     獲取月日
    /// </summary>
    /// <returns>MM月dd日</returns>
    public static string GetTimeMmdd(uint timeStamp) {
        return string.Format("{0:MM月dd日}", getDateTime(timeStamp));
    }

    /// <summary>
    ///     獲取時分
    /// </summary>
    /// <returns>HH:mm</returns>
    public static string GetTimeHHmm(uint timeStamp) {
        return string.Format("{0:HH:mm}", getDateTime(timeStamp));
    }

    /// <summary>
    ///     獲取小時
    /// </summary>
    /// <returns>HH</returns>
    public static string GetTimeHH(uint timeStamp) {
        return string.Format("{0:HH}", getDateTime(timeStamp));
    }

    /// <summary>
    ///     獲取時分秒
    /// </summary>
    /// <returns>HH:mm:ss</returns>
    public static string GetTimeHHmmss(uint timeStamp) {
        return string.Format("{0:HH:mm:ss}", getDateTime(timeStamp));
    }

    /// <summary>
    ///     獲取時分轉int
    /// </summary>
    /// <returns>HHmm</returns>
    public static int GetTimeHHmmInt(uint timeStamp) {
        var str = string.Format("{0:HH:mm}", getDateTime(timeStamp)).Split(':');
        // Packs the hour and minute into one number, so 09:05 becomes 905.
        return int.Parse(str[0])*100 + int.Parse(str[1]);
    }

    /// <summary>
    ///     獲取年月日
    /// </summary>
    /// <returns>yyyy-MM-dd</returns>
    public static string GetTimeYYMMDD(uint timeStamp) {
        return string.Format("{0:yyyy-MM-dd}", getDateTime(timeStamp));
    }

    public static int GetTimeMill() {
        // Returns the millisecond part (0–999) of the local clock, not elapsed time.
        return DateTime.Now.Millisecond;
    }

    public static int GetDayOfWeek(uint timeStamp) {
        // The "d" format gives the enum's number, so Sunday is 0 and Saturday is 6.
        return Convert.ToInt32(getDateTime(timeStamp).DayOfWeek.ToString("d"));
    }

    /// <summary>
    /// Gets the leave time.
    /// return seconds
    /// </summary>
    /// <returns>The leave time.</returns>
    /// <param name="timestamp">Timestamp.</param>
    public static uint getLeaveTime(uint timestamp) {
        uint second = 0;
        // Timestamps at or after server time give 0, which keeps the unsigned subtraction from
        // wrapping.
        if (timestamp < serverTime.curServerTime)
            second = serverTime.curServerTime - timestamp;
        return second;
    }

    /// <summary>
    /// Gets the leave time message.
    /// 离现在的时间
    /// </summary>
    /// <returns>The leave time message.</returns>
    /// <param name="timestamp">Timestamp.</param>
    public static string getLeaveTimeMsg(uint timestamp) {
        uint second = 0;
        if (timestamp < serverTime.curServerTime)
            second = serverTime.curServerTime - timestamp;
        var minute = second/60;
        // Under 60 seconds gives "刚刚"; otherwise it gives whole minutes, so 150 seconds becomes
        // "2分钟前".
        if (minute<1) {
            return "刚刚";
        }
        return minute + "分钟前";
    }

    //format to mm:ss
    public static string GetTimeMS(int leftTime) {
        // Hours are discarded: 3725 seconds gives 125 after % 3600, which shows as "02:05".
        var lessMinute = (leftTime%3600)/60;
        var minute = lessMinute < 10 ? "0" + lessMinute : lessMinute + System.String.Empty;
        var lessSecond = leftTime%60;
        var second = lessSecond < 10 ? "0" + lessSecond : lessSecond + System.String.Empty;
        var timerStr = minute + ":" + second;
        return timerStr;
    }

    public static string GetTimeMS2(int leftTime)
    {
        // Minutes are not wrapped at an hour, so 3725 seconds gives "62:05".
        var lessMinute = leftTime / 60;
        var minute = lessMinute < 10 ? "0" + lessMinute : lessMinute + System.String.Empty;
        var lessSecond = leftTime%60;
        var second = lessSecond < 10 ? "0" + lessSecond : lessSecond + System.String.Empty;
        var timerStr = minute + ":" + second;
        return timerStr;
    }
	public static string GetTimeMS3 (uint leftTime) {
		uint lessMinute = leftTime / 60;
		string minute = string.Empty;
		// Zero minutes shows as a single "0", so 5 seconds gives "0分钟05秒" and 65 seconds gives
		// "01分钟05秒".
		if (lessMinute >= 10)
			minute = lessMinute.ToString ();
		else if (lessMinute < 10 && lessMinute > 0)
			minute = "0" + lessMinute;
		else if (lessMinute == 0)
			minute = "0";
		uint lessSecond = leftTime % 60;
		var second = lessSecond < 10 ? "0" + lessSecond : lessSecond + System.String.Empty;
		var timerStr = "" + minute + "分钟" + second + "秒"; 
		return timerStr;
	}
    public static string GetTimeLeft(int leftTime) {
        // Hours, minutes and seconds are all padded to two digits; 3725 seconds gives "01时02分05秒".
        var hour = leftTime/3600;
        var lessHour = hour < 10 ? "0" + hour : hour + System.String.Empty;
        var lessMinute = (leftTime%3600)/60;
        var minute = lessMinute < 10 ? "0" + lessMinute : lessMinute + System.String.Empty;
        var lessSecond = leftTime%60;
        var second = lessSecond < 10 ? "0" + lessSecond : lessSecond + System.String.Empty;

        if (hour > 0) {
            return lessHour + "时" + minute + "分" + second + "秒";
        }
        // Both branches below return the same text, so 5 seconds still shows "00分05秒".
        if (lessMinute > 0) {
            return minute + "分" + second + "秒";
        }
        return minute + "分" + second + "秒";
    }

    public static string GetTimeHMS(int leftTime) {
        // Hours are unpadded and leading zero units are dropped: 3725 seconds gives "1小时02分钟05秒",
        // and 45 seconds gives "45秒".
        var hour = leftTime/3600;
        var lessHour = hour + System.String.Empty;
        var lessMinute = (leftTime%3600)/60;
        var minute = lessMinute < 10 ? "0" + lessMinute : lessMinute + System.String.Empty;
        var lessSecond = leftTime%60;
        var second = lessSecond < 10 ? "0" + lessSecond : lessSecond + System.String.Empty;

        if (hour > 0) {
            return lessHour + "小时" + minute + "分钟" + second + "秒";
        }
        if (lessMinute > 0) {
            return minute + "分钟" + second + "秒";
        }
        return second + "秒";
    }

    public static string GetTimeHM(int leftTime) {
        // Seconds are dropped, and each number is wrapped in the [f22e2e]…[-] markup; 3725 seconds
        // gives 1 hour and "02" minutes.
        var hour = leftTime/3600;
        var lessHour = hour + System.String.Empty;
        var lessMinute = (leftTime%3600)/60;
        var minute = lessMinute < 10 ? "0" + lessMinute : lessMinute + System.String.Empty;

        if (hour > 0) {
            return "[f22e2e]" + lessHour + "[-]小时[f22e2e]" + minute + "[-]分";
        }
        return "[f22e2e]" + minute + "[-]分";
    }

    public static string GetTimeDH(int leftTime) {
        // 90000 seconds gives 1 day, and 90000 % 86400 = 3600 gives 1 hour.
        var day = leftTime/(3600*24);
        var hour = (leftTime%(24*3600))/3600;
        return day + " 天 " + hour + " 小时";
    }
}
