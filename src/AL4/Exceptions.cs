using System;

namespace AL4 {
    public partial class AL4_system {
        /// <summary>
        /// Receives each piece of script output as one string in place of the default write target.
        /// </summary>
        public delegate void RedirectWrite(string S); ///делегат вывода
    }

    public class AL4_Exception : Exception ///Базовый класс исключения, для всех остальных
    {
        public AL4_Exception()
        {
        }
    }

    /// <summary>
    /// Carries the id of the configured limit that was passed.
    /// </summary>
    public class E_Limit_exceeded:AL4_Exception  ///Превышение Лимита
    {
        public int id;
         public E_Limit_exceeded(int id_exception)
        {
            id = id_exception;
        }
    }
}
