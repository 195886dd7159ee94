/*
 * Checks every limit held in AL4_system's parallel lists (id_limits, kind_limits, value_limits)
 * against the current time, total_func or total_loops. When one is exceeded, Handler throws
 * E_Limit_exceeded carrying that limit's id. If Lock_raise is set, it stores the id in Need_raise
 * instead of throwing.
 */
using System;


namespace AL4
{
    public class AL4_handler
    {
        public virtual void Handler()   ///метод обработчик
        {
        }
    }

    public class Limit_handler : AL4_handler   ///обработчик лимитов
    {
        /// <summary>
        /// -1 means no limit has been recorded; Handler only sets this value and never resets it.
        /// </summary>
        public static int Need_raise = -1;
        public static bool Lock_raise = false;
        public override  void Handler()
        {
            for (int i = 0; i < AL4_system.id_limits.Count; i++)  ///если есть лимиты
            {
                switch (AL4_system.kind_limits[i]) //в зависимости от типа
                {
                    case AL4_system.Restriction.TIME:  //по времени работы
                        DateTime o= new DateTime(1970,1,1);
                        // DateTime.Now is local time, so the span is the local clock in
                        // milliseconds since 1970, and value_limits[i] acts as a deadline on that
                        // scale.
                        TimeSpan span=DateTime.Now.Subtract(o);
                        if ((Int64)span.TotalMilliseconds > AL4_system.value_limits[i])
                        {
                            // While locked, the loop goes on, so if several limits are exceeded,
                            // Need_raise ends up holding the id of the last one.
                            if (Lock_raise)
                            {
                                Need_raise = AL4_system.id_limits[i];
                            }
                            else 
                            throw new E_Limit_exceeded(AL4_system.id_limits[i]);
                        }
                        break;
                    case AL4_system.Restriction.FUNC:      //по количеству вызовов
                        if (AL4_system.total_func > AL4_system.value_limits[i])
                        {
                            if (Lock_raise)
                            {
                                Need_raise = AL4_system.id_limits[i];
                            }
                            else
                            throw new E_Limit_exceeded(AL4_system.id_limits[i]);
                        } 
                        break;
                    case AL4_system.Restriction.ITERATORS: //по количеству циклов
                        if (AL4_system.total_loops > AL4_system.value_limits[i])
                        {
                            if (Lock_raise)
                            {
                                Need_raise = AL4_system.id_limits[i];
                            }
                            else
                            throw new E_Limit_exceeded(AL4_system.id_limits[i]);
                        } 
                        break;
                }
            }
        }
    }
}
