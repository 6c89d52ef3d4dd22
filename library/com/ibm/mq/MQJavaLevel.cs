using System;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq {

/**
 * Command line tool that prints the name, version, level and build type
 * recorded in the package data of this library.
 */
public class MQJavaLevel : JmqiObject  {

// Description: Copyright string for WebSphere MQ
internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26" +
                                         ", 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights "+
                                         "Reserved. US Government Users Restricted Rights - Use, duplication or discl"+
                                         "osure restricted by GSA ADP Schedule Contract with IBM Corp.";
internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQJavaLevel.java";

// Title labels for javalevel command line display options...
private const string VERSION_TITLE   = "Version:     " ;
private const string LEVEL_TITLE     = "Level:       " ;
private const string BUILDTYPE_TITLE = "Build Type:  " ;
private const string NAME_TITLE      = "Name:        " ;

/**
 * Title labels of the fields, in the order name, version, level and build type.
 */
internal static String[] cb;

public const int mqjCMVCLEVEL                   = 2;

// static cache for package values
private static String [] values;
private static bool valuesDefined;

/// <summary>
/// 0xF sets all four field bits.
/// </summary>
private const int DEFAULT_FIELDS = 0xF;    // javalevel command line runs with all fields by default
/**
 * Bitmask used to determine which fields should be printed out when the
 * javalevel command line tool is called.  Fields that can be turned
 * on and off are: name, version, level and build info.  <b><i> NOT supported as part of external interface
 * Not intended to be used by applications </b></i>
 * @see #parseCommandLine
 */
protected internal static int fields = DEFAULT_FIELDS;


/**
 * Boolean used to determine whether or not to print titles to the output. <b><i> NOT supported as part of external interface
 * Not intended to be used by applications </b></i>
 */
protected internal static bool withTitles = true;


  /**
 * Parses the command line to determine which fields should be printed out by MQJavaLevel.
 * <br />
 * A command line option of <i>-b</i> indicates that titles should not be printed with the output.
 * A command line option of <i>-f</i><i>n</i> or <i>-f </i><i>n</i> gives a bitmask of the fields
 * to print: 1 = name, 2 = version, 4 = level, 8 = build type.  If no field option is given, or
 * the value is not a number, all fields are printed.
 *
 * @param args    The command line parameters
 */

protected internal static void parseCommandLine(String [] args) {
  if (Trace.isOn)
    Trace.entry("com.ibm.mq.MQJavaLevel","parseCommandLine(String [ ])", new Object[] { args });

  // No arguments means all fields, and withTitles keeps its current value.
  if (args.Length == 0) {
    fields = DEFAULT_FIELDS;
    if (Trace.isOn)
      Trace.exit("com.ibm.mq.MQJavaLevel","parseCommandLine(String [ ])");
    return;
  }

  int index;
  int found = 0;
  for (index = 0; index < args.Length; index++) {
    String argument = args[index];
    if (argument.StartsWith("-")) {
      char cmd = argument[1];
      if (cmd == 'b') {
        withTitles = false;
      } else if (cmd == 'f') {
        found = 1;
	// With "-f" alone, the mask is taken from the next argument; with "-f6", it comes from the
	// rest of the same argument.
	String fieldValue = (argument.Length > 2) ? argument.Substring(2) : args[index + 1];
	try {
	  // When -f appears more than once, the last value wins.
	  fields  = java.lang.Integer.parseInt(fieldValue);
	} catch(java.lang.NumberFormatException e) {
	  if (Trace.isOn)
	    Trace.catchBlock("com.ibm.mq.MQJavaLevel","parseCommandLine(String [ ])",e);
	  // A non-numeric mask selects all fields instead of failing.
	  fields = DEFAULT_FIELDS;
	}
      }
    }

  }

  // Without any -f option the mask is reset to all fields, so "-b" alone still prints everything,
  // untitled.
  if (found == 0) {
    fields = DEFAULT_FIELDS;
  }

  if (Trace.isOn)
    Trace.exit("com.ibm.mq.MQJavaLevel","parseCommandLine(String [ ])");
}//parseCommandLine



  /**
   * Prints out the fields selected by the bitmask, each optionally preceded by its title.
   */

protected internal static void printMQVERInfo() {
  if (Trace.isOn)
    Trace.entry("com.ibm.mq.MQJavaLevel","printMQVERInfo()");
  // Each index of cb maps to one bit (1 name, 2 version, 4 level, 8 build type). For example, -f6
  // prints only version and level, and bits above 8 have no effect.
  int thisField = 1;
  for (int i = 0; i < MQJavaLevel.cb.Length; i++) {
    if ((fields & thisField) != 0) {
      if (withTitles) {
        java.lang.System.@out.print(TITLES[i]);
      }
      java.lang.System.@out.println( queryValue(i) );
    }
    thisField *= 2;
  }
  if (Trace.isOn)
    Trace.exit("com.ibm.mq.MQJavaLevel","printMQVERInfo()");
}//printMQVERInfo

  /**
   * Queries one of the following strings of data about the package of this library.
   * <ul>
   *  <li>The name of the product.
   *  <li>The product version number.
   *  <li>The product level.
   *  <li>The build type.
   * </ul>
   * @see #cb
   * @param id   Index of the field to be interrogated
   *             0 = name of the product
   *             1 = version of the product
   *             2 = level of the product
   *             3 = build type of the product
   */

protected internal static String queryValue(int id) {
  if (Trace.isOn)
    Trace.entry("com.ibm.mq.MQJavaLevel","queryValue(int)", new Object[] {id});

  // This yields null when the package has no definition loaded, and the result is then "package
  // error".
  java.lang.Package thisPackage = java.lang.Package.getPackage("com.ibm.mq");
  if (thisPackage != null) {
    String content = queryValue(id, thisPackage);
    if (Trace.isOn)
      Trace.exit("com.ibm.mq.MQJavaLevel","queryValue(int)", content, 1);
    return content;
  }
  else {
    if (Trace.isOn)
      Trace.exit("com.ibm.mq.MQJavaLevel","queryValue(int)", "package error", 2);
    return "package error";
  }//else there is no valid package
}//queryValue


  /**
   * Queries one of the following strings of data about the given package.
   * <ul>
   *  <li>The name of the product.
   *  <li>The product version number.
   *  <li>The product level.
   *  <li>The build type.
   * </ul>
   * @param id   Index of the field to be interrogated
   *             0 = name of the product
   *             1 = version of the product
   *             2 = level of the product
   *             3 = build type of the product
   * @param thisPackage The Package object being interrogated for its implementation data
   * @see #cb
   */
protected internal static String queryValue(int id, java.lang.Package thisPackage) {
  if (Trace.isOn)
    Trace.entry("com.ibm.mq.MQJavaLevel","queryValue(int,Package)", new Object[] {id,thisPackage});
  String extractedSCCSdata;
  if (thisPackage != null) {
    extractedSCCSdata = thisPackage.getImplementationVersion();
    // A missing implementation version returns a message without filling the cache, so the next
    // call reads the package again.
    if (extractedSCCSdata == null)               // bad data in .jar file
      extractedSCCSdata = "Unable to retrieve ImplementationVersion data";
    else {
      // The parsed fields are cached on the first successful read, and later calls return the
      // cache for any package passed in.
      if (valuesDefined == false) {
        try {
          // The implementation version is expected to be of the form
          // "<version> - <level>", so split it at the separator.
          int sepIndex = extractedSCCSdata.IndexOf(" - ", StringComparison.Ordinal);
          String versionString = extractedSCCSdata.Substring(0, sepIndex);
          String levelAndTypeString = extractedSCCSdata.Substring(sepIndex + 3);

          MQJavaLevel.values[0] = thisPackage.getImplementationTitle();
          MQJavaLevel.values[1] = versionString;
          MQJavaLevel.values[2] = levelAndTypeString;
          // When parsing succeeds, the build type is always this fixed text and is never read from
          // the package.
          MQJavaLevel.values[3] = "Production";
        } catch(Exception e) {  // there is something wrong with the sccsid data.
          if (Trace.isOn)
            Trace.catchBlock("com.ibm.mq.MQJavaLevel","queryValue(int,Package)", e);
          // Only slots still null are marked "UNKNOWN", so any value stored before the failure is
          // kept.
          for (int i = 0; i < MQJavaLevel.cb.Length; i++) {
            if (MQJavaLevel.values[i] == null)
              MQJavaLevel.values[i] = "UNKNOWN";
          }
        }//catch(error with sccsid data
        // remove possible leading and trailing blanks:

        for (int i = 0; i < MQJavaLevel.values.Length; i++) {
          // The title from the package may be null, so null entries are skipped rather than
          // trimmed.
          if (MQJavaLevel.values[i] != null)
            MQJavaLevel.values[i] = MQJavaLevel.values[i].Trim();
        }
        // This is set even after a parse failure, so "UNKNOWN" values stay cached for the rest of
        // the process.
        valuesDefined = true;
      }
      if (Trace.isOn)
        Trace.exit("com.ibm.mq.MQJavaLevel","queryValue(int,Package)", MQJavaLevel.values[id], 1);
      return MQJavaLevel.values[id];
    }//else there is data from the package
  }// (thisPackage != null)
  else {
    extractedSCCSdata = "missing package data";
  }
  if (Trace.isOn)
    Trace.exit("com.ibm.mq.MQJavaLevel","queryValue(int,Package)", extractedSCCSdata, 2);
  return extractedSCCSdata;
}//queryValue


/**
* Constructor for MQJavaLevel.
*/

public MQJavaLevel()
  : base(MQSESSION.getJmqiEnv()) {
  if (Trace.isOn)
    Trace.entry(this, "com.ibm.mq.MQJavaLevel",
                "<init>()");
  if (Trace.isOn)
    Trace.exit(this, "com.ibm.mq.MQJavaLevel",
               "<init>()");
}//MQJavaLevel constructor


  /**
   * The MQJavaLevel command prints the selected build data fields of this library
   * and then exits.
   * <ul>
   *  <li>The name of the product.
   *  <li>The product version number.
   *  <li>The product level.
   *  <li>The build type.
   * </ul>
   * @param args The command line options selecting the output.
   */

public static void main(String [] args) {
  if (Trace.isOn)
    Trace.entry("com.ibm.mq.MQJavaLevel","main(String [ ])", new Object[] { args });

  parseCommandLine(args);
  printMQVERInfo();
  // The process always ends with status 0, even when values are unknown.
  java.lang.System.exit(0);

  if (Trace.isOn)
    Trace.exit("com.ibm.mq.MQJavaLevel","main(String [ ])");
}

/**
 * Trace method traceBuildInfo
 */
public static void traceBuildInfo() {
  if (Trace.isOn)
    Trace.entry("com.ibm.mq.MQJavaLevel","traceBuildInfo()");

  if (Trace.isOn)
    Trace.exit("com.ibm.mq.MQJavaLevel","traceBuildInfo()");
}
static MQJavaLevel() {
  if (Trace.isOn)
    Trace.data("com.ibm.mq.MQJavaLevel","static","SCCS id",sccsid);

  // The order here sets both the field indices used by queryValue and the bit order of the mask.
  // values is sized from this array, so it must be created first.
  cb = new String [] {NAME_TITLE, VERSION_TITLE, LEVEL_TITLE, BUILDTYPE_TITLE};

  values = new String[MQJavaLevel.cb.Length];
  valuesDefined = false;
}

/// <summary>
/// This returns the same array as cb, so its order must match the field indices.
/// </summary>
protected internal static string[] TITLES
{
  get
  {
    return MQJavaLevel.cb;
  }
}

} // end class

}
