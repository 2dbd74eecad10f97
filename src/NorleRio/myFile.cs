/*
 * Thin wrappers over System.IO.File that swallow every exception, returning false or null where a
 * result is expected.
 */
using System;

namespace NorleRio
{
    public static class myFile
    {
        public static bool Exists(string Filename)
        {
            return Exists(Filename, false);
        }

        public static bool Exists(string Filename, bool showMsg)
        {
            bool res = false;
            try
            {
                res = System.IO.File.Exists(Filename);
            }
            catch (Exception ex)
            {
            }
            return res;
        }

        public static void Delete(string Filename)
        {
            Delete(Filename, false);
        }

        public static void Delete(string Filename, bool showMsg)
        {
            try
            {
                System.IO.File.Delete(Filename);
            }
            catch
            {
            }
        }

        /// <summary>
        /// File.Move fails when the destination already exists; that failure, like any other,
        /// passes without notice and the source stays where it was.
        /// </summary>
        public static void Move(string fFilename, string tFilename)
        {
            try
            {
                System.IO.File.Move(fFilename, tFilename);
            }
            catch
            {
            }
        }



        /// <summary>
        /// Returns an open FileStream that the caller must dispose, or null if creation failed.
        /// </summary>
        public static System.IO.FileStream Create(string Filename)
        {
            System.IO.FileStream fc = null;
            try
            {
                fc = System.IO.File.Create(Filename);
            }
            catch
            {
            }
            return fc;
        }
    }
}
