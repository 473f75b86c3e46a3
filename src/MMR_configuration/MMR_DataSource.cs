/*
 * Wraps a native library through P/Invoke: a greeting string, a data-list loader and an
 * object-type count, with native pointers converted into managed values.
 */
using System;
using System.Runtime.InteropServices;

namespace MMR_configuration
{
    class MMR_DataSource
    {
        [DllImport("MMR_DataSource.dll", EntryPoint = "Hello", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr Hello();

        [DllImport("MMR_DataSource.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int toInt(int i);

        [DllImport("MMR_DataSource.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void LoadDataList(IntPtr point);

        [DllImport("MMR_DataSource.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void GetObiectTyp(ref int length);

        public static string HelloStr()
        {
            return PtrToStringUtf8(Hello());
        }

        /// <summary>
        /// Scans byte by byte to the terminating zero, then decodes that many bytes as UTF-8. A
        /// null pointer yields null rather than an empty string.
        /// </summary>
        private static string PtrToStringUtf8(IntPtr ptr) // ptr is nul-terminated
        {
            if (ptr == IntPtr.Zero)
                return null;
            int length = 0;
            while (Marshal.ReadByte(ptr, length) != 0)
                length++;
            byte[] bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        public static void LoadDataListStr(string path)
        {
            // The path is passed as a BSTR that is freed right after the call returns, so the
            // native side may use it only during the call.
            IntPtr point = Marshal.StringToBSTR(path);
            LoadDataList(point);
            Marshal.FreeBSTR(point);
        }


        public class DataListElement
        {
            public int ID;
            private bool ReadOnly;
            private IntPtr ptrValue;
            /// <summary>
            /// Decodes ptrValue afresh on every read through the same UTF-8 routine.
            /// </summary>
            public string Value
            {
                get
                {
                    return PtrToStringUtf8(ptrValue);
                }
            }
           
        }

        public static DataListElement[] GetObiectArray()
        {
            // -1 marks the length as not set. If the native call leaves it negative the result is
            // null; otherwise it is an array of that length, so 0 gives an empty array and 3 gives
            // three null slots.
            int length = -1;
           

            DataListElement[] resultValue = null;
            GetObiectTyp(ref length);
                     
            if (length > -1)
            {
                resultValue = new DataListElement[length];
            }
            return resultValue;
        }
    }
}
