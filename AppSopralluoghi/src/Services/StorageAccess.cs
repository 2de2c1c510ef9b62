/*
 * Plain holder pairing a directory string with a list of file names; both stay null until set.
 */
using System;
using System.Collections.Generic;

namespace AppSopralluoghi.Services
{
    public class StorageAccess
    {
        public String Directory
        {
            get;
            set;
        }

        public List<String> FileList
        {
            get;
            set;
        }
    }
}
