/*
 * Converts C++ strings and int vectors, reached through raw pointers, into .NET strings and lists.
 * Each string's bytes are decoded as UTF-8 using its data pointer and length; the multiline and
 * text variants then turn every LF into CRLF.
 */
using System;
using System.Collections.Generic;
using System.Text;

unsafe static partial class Module1
{
        internal static string CppStringToNativeMultiline(std.basic_string* str)
        {
          string returnValue = new string(StringData(str), 0, (int)StringSize(str), System.Text.Encoding.UTF8);
          // For example, the bytes "a\nb" become "a\r\nb".
          return returnValue.Replace("\n", "\r\n");
        }

        internal static string CppStringToNative(std.basic_string* str)
        {
          string returnValue = new string(StringData(str), 0, (int)StringSize(str), System.Text.Encoding.UTF8);
          return returnValue;
        }

        internal static string CppTextToNative(std.basic_string* str)
        {
          string returnValue = new string(StringData(str), 0, (int)StringSize(str), System.Text.Encoding.UTF8);
          return returnValue.Replace("\n", "\r\n");
        }

        internal static List<int> IntVectorToList(std.vector_int* input)
        {
          List<int> result = ConvertIntVector(input);
          return result;
        }

        /// <summary>
        /// Walks the vector from begin to end with const iterators: each iterator's element pointer
        /// sits at +4 and steps by one 4-byte int.
        /// </summary>
        internal static List<int> ConvertIntVector(std.vector_int* input)
        {
          List<int> result = new List<int>();
          std.vector_int_const_iterator it;
          std.vector_int_const_iterator end;
          VectorBegin(input, &it);
          VectorEnd(input, &end);
          // An empty vector has begin equal to end, so the loop never runs and an empty list is
          // returned.
          while (IteratorsDiffer(&it, &end))
          {
            // Reads the int at the iterator's element pointer; the next line moves that pointer
            // forward in place, so the end comparison sees the new position.
            result.Add(*(int*)*(int*)((nint)(&it) + 4));
            *(int*)((nint)(&it) + 4) += 4;
          }
          return result;
        }
}
