/*
 * One shift: start and end hour and minute, and which day's output it counts toward.
 */
namespace BeltScale.Model
{
    /// <summary>
    /// 班次
    /// </summary>
    class Classes
    {
        public string classname;
        public int beginhour;
        public int beginminute;
        public int endhour;
        public int endminute;
        public string belong;//今日产量/昨日产量/明日产量
    }
}
