/*
 * Time-per-division settings whose values are milliseconds in a 1-2-5 sequence from 1 ms upward,
 * so Div2sec is 2000 and Div500sec is 500000.
 */
namespace CalvaVik.SetupSystem.SS06000
{
    /// <summary>
    /// 時間レンジ
    /// </summary>
    public enum TimeRange
    {
        Div1ms = 1,
        Div2ms = 2,
        Div5ms = 5,

        Div10ms = 10,
        Div20ms = 20,
        Div50ms = 50,

        Div100ms = 100,
        Div200ms = 200,
        Div500ms = 500,

        Div1sec = 1000,
        Div2sec = 2000,
        Div5sec = 5000,

        Div10sec = 10000,
        Div20sec = 20000,
        Div50sec = 50000,

        Div100sec = 100000,
        Div200sec = 200000,
        Div500sec = 500000,
    }
}
