/*
 * Declares string names for two services: the logger and the file utility.
 */
namespace com.ibm.disthub2.spi
{
using System;
using IKVM.Attributes;

public interface ServiceNames {

    public const System.String SVC_LOGGER = "LogRecorder";
    public const System.String SVC_FILEUTIL = "FileUtil";
    /// <summary>
    /// Repeats both constants; keep each value identical to its interface copy.
    /// </summary>
    [HideFromJava]
    public static class __Fields {
        public const System.String SVC_LOGGER = "LogRecorder";
        public const System.String SVC_FILEUTIL = "FileUtil";
    }
}
}
