/*
 * Plain data holders: a named host carries a list of host names, each tagged by UrlTypes as
 * serving an API, video or files.
 */
using System;
using System.Collections.Generic;

namespace Com.QUAVAREL.QUARONIA.WinAPP.Models
{
    public class HostData
    {
        public string Name { get; set; }
        public List<UrlData> URL { get; set; }
    }
    public class UrlData
    {
        public string HostName { get; set; }
        public UrlTypes  Type { get; set; }
    }
    public enum UrlTypes
    {
        Api,
        Video,
        File
    }
}
