/*
 * Wraps System.IO.Directory calls so that failures are swallowed and turned into a fallback
 * result: false, an empty array or null. It also builds access-control lists. The private
 * addASPNet adds Modify rules for two accounts, and MakeWriteableDir applies them either in the
 * security a new directory is created with or to an existing directory's current ACL.
 */
using System;

namespace NorleRio
{
    public static class myDirectory
    {
        /// <summary>
        /// False covers both a missing directory and any failure of the check.
        /// </summary>
        public static bool Exists(string DirectoryName)
        {
            bool res = false;
            try
            {
                res = System.IO.Directory.Exists(DirectoryName);
            }
            catch (Exception ex)
            {
            }
            return res;
        }

        /// <summary>
        /// Directory.Delete without the recursive flag removes only an empty directory; a non-empty
        /// or missing one is left and the error swallowed.
        /// </summary>
        public static void Delete(string DirectoryName)
        {
            try
            {
                System.IO.Directory.Delete(DirectoryName);
            }
            catch
            {
            }
        }

        /// <summary>
        /// An empty array is returned both for an empty directory and for a failed listing, so
        /// callers cannot tell them apart.
        /// </summary>
        public static string[] GetFiles(string path)
        {
            string[] res = new string[0];
            try
            {
                res = System.IO.Directory.GetFiles(path);
            }
            catch
            {
            }
            return res;
        }

        public static string[] GetFiles(string path, string searchPattern)
        {
            string[] res = new string[0];
            try
            {
                res = System.IO.Directory.GetFiles(path, searchPattern);
            }
            catch
            {
            }
            return res;
        }


        #region Create Directory
        /// <summary>
        /// Returns null on failure; for a path that already exists, CreateDirectory returns its
        /// DirectoryInfo rather than failing.
        /// </summary>
        public static System.IO.DirectoryInfo Create(string DirectoryName)
        {
            System.IO.DirectoryInfo res = null;
            try
            {
                res = System.IO.Directory.CreateDirectory(DirectoryName);
            }
            catch
            {
            }
            return res;
        }

        public static System.IO.DirectoryInfo Create(string DirectoryName, System.Security.AccessControl.DirectorySecurity di)
        {
            System.IO.DirectoryInfo res = null;
            try
            {
                res = System.IO.Directory.CreateDirectory(DirectoryName, di);
            }
            catch
            {
            }
            return res;
        }

        public static System.IO.DirectoryInfo CreateDirectory(string DirectoryName, System.Security.AccessControl.DirectorySecurity di)
        {
            return Create(DirectoryName, di);
        }

        public static System.IO.DirectoryInfo CreateDirectory(string DirectoryName)
        {
            return Create(DirectoryName);
        }

        #endregion Create Directory

        /// <summary>
        /// Adds allow-Modify rules, inherited by subfolders and files, for the account "iusr_" plus
        /// the machine name and for "iis_wpg". Each rule is added in its own try, so failing to add
        /// one still lets the other be added.
        /// </summary>
        private static System.Security.AccessControl.DirectorySecurity addASPNet(System.Security.AccessControl.DirectorySecurity ds)
        {
            System.Security.AccessControl.FileSystemRights AccessRights = System.Security.AccessControl.FileSystemRights.Modify;

            try
            {
                ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("iusr_" + System.Environment.MachineName, AccessRights, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
            }
            catch
            {
            }
            try
            {
                ds.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("iis_wpg", AccessRights, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
            }
            catch
            {
            }
            return ds;
        }

        /// <summary>
        /// GetAccessControl sits outside any try, so a failure to read the directory's ACL throws
        /// to the caller, while a failed SetAccessControl is swallowed.
        /// </summary>
        public static void addASPNet(string DirectoryName)
        {
            System.Security.AccessControl.DirectorySecurity dir_sec = System.IO.Directory.GetAccessControl(DirectoryName);
            dir_sec = addASPNet(dir_sec);
            try
            {
                System.IO.Directory.SetAccessControl(DirectoryName, dir_sec);
            }
            catch
            {
            }
        }

        /// <summary>
        /// A new directory is created with Administrators full control plus the two accounts'
        /// Modify rules, and null is returned if creation fails. An existing directory only gets
        /// the two rules added to its current ACL, and a DirectoryInfo for the path is returned.
        /// </summary>
        public static System.IO.DirectoryInfo MakeWriteableDir(string DirectoryName)
        {
            System.IO.DirectoryInfo di;
            if (Exists(DirectoryName) == false)
            {
                System.Security.AccessControl.DirectorySecurity dir_sec = new System.Security.AccessControl.DirectorySecurity();

                try
                {
                    dir_sec.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule("Administrators", System.Security.AccessControl.FileSystemRights.FullControl, System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow));
                }
                catch
                {
                }
                di = CreateDirectory(DirectoryName, addASPNet(dir_sec));
            }
            else
            {
                addASPNet(DirectoryName);
                di = new System.IO.DirectoryInfo(DirectoryName);
            }
            return di;
        }
    }
}
