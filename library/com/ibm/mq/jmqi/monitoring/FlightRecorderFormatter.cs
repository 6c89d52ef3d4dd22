/*
 * Reads a flight recorder text file whose record lines are split by carets: a thread record starts
 * a new event list, and each later event record is appended to the newest thread's list and to a
 * global list. It then writes two reports to one stream: events grouped per thread in recorded
 * order, then all events merged and sorted by sequence number. In both reports every thread's
 * indentation starts at INITIAL_INDENTATION_LEVEL, and each event hands back the next level
 * through newLevel. loadData must run before either dump, as process arranges.
 */
using System.Linq;

namespace com.ibm.mq.jmqi.monitoring
{
  public class FlightRecorderFormatter
  {
    internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 " +
      "su=_TugkMNyhEeWwq9y6KvwQ0Q " +
      "pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/" +
      "FlightRecorderFormatter.java";
    internal const int INITIAL_INDENTATION_LEVEL = 20;

    //  allThreads is a list of all the threads that recorded events, it defines the numbering order
    internal java.util.ArrayList allThreads = new java.util.ArrayList();
    internal java.util.ArrayList allEvents = new java.util.ArrayList();
    /// <summary>
    /// Keys are DummyThread objects, which do not override equality, so two thread records with the
    /// same name still get separate lists.
    /// </summary>
    internal java.util.Map map = new java.util.HashMap();
    internal java.io.BufferedReader reader = null;

    /// <summary>
    /// Returns length copies of c; zero or a negative length gives an empty string.
    /// </summary>
    internal static string fill(char c, int length)
    {
      java.lang.StringBuilder sb = new java.lang.StringBuilder();
      for (int ie = 0; ie < length; ie++) {
        sb.append(c);
      }
      return sb.toString();
    }

    private FlightRecorderFormatter(string filename)
    {
      reader = new java.io.BufferedReader(new java.io.FileReader(filename));
    }

    private void process(java.io.PrintStream output)
    {
      loadData();
      // Progress notes go to standard output only when the report goes to a file, so they never
      // mix into a report written to standard output.
      if (output != java.lang.System.@out) java.lang.System.@out.println("Dumping threadwise");
      dumpByThread(output);
      output.println();
      if (output != java.lang.System.@out) java.lang.System.@out.println("Dumping chronologically");
      dumpBySeq(output);
      // Printed to standard output even when the report goes to a file.
      java.lang.System.@out.println("Done");
    }

    private void loadData()
    {
      java.util.List list = null;
      while (reader.ready()) {
        string line = reader.readLine();
        if (line != null) {
          int hat = line.IndexOf('^');
          // The tag is the text before the first caret.
          string tag = line.Substring(0, hat);
          RecordType rt = RecordType.getByTag(tag);
          if (rt == RecordType.ThreadRecord) {
            // The thread name is everything after the first caret.
            DummyThread thread = new DummyThread(line.Substring(hat + 1));
            list = new java.util.ArrayList();
            allThreads.add(thread);
            map.put(thread, list);
          }
          else if (rt == RecordType.EventRecord) {
            // The thread number is the index of the newest thread in allThreads, which dumpBySeq
            // later uses to index its indentation array.
            Event evt = Event.readFromBuffer(line, '^', allThreads.size() - 1);
            list.add(evt);
            allEvents.add(evt);
          }
        }
      }
    }

    private void dumpByThread(java.io.PrintStream output)
    {
      java.lang.StringBuilder sb = new java.lang.StringBuilder();
      java.util.Iterator iter = allThreads.iterator();
      while (iter.hasNext()) {
        DummyThread thread = (DummyThread) iter.next();
        java.util.List list = (java.util.List) map.get(thread);
        string threadName = thread.getName();
        output.println("Thread: " + threadName + " - " + list.size() + " events");
        sb.setLength(0);
        // Underlines the "Thread: " prefix plus the name, so "main" gets 8 + 4 = 12 dashes.
        sb.append(fill('-', threadName.Length + 8));
        output.println(sb);
        // Indentation restarts for each thread, and each event's newLevel result feeds the next
        // event.
        int level = INITIAL_INDENTATION_LEVEL;
        java.util.Iterator iterList = list.iterator();
        while (iterList.hasNext()) {
          Event evt = (Event) iterList.next();
          evt.dumpByThread(level, output);
          level = evt.newLevel(level);
        }
      }
    }

    private void dumpBySeq(java.io.PrintStream output)
    {
      Event[] list = (Event[]) allEvents.toArray(new Event[0]);
      // OrderBy is stable, so events with equal sequence numbers keep their load order.
      list = list.OrderBy(evt => evt.getSeq()).ToArray();

      // One indentation slot per thread, and the numbered legend lets readers map numbers to
      // names.
      int[] indentations = new int[allThreads.size()];
      int numth = 0;
      java.util.Iterator iter = allThreads.iterator();
      while (iter.hasNext()) {
        DummyThread thread = (DummyThread) iter.next();
        output.println(numth + " - " + thread.getName());
        indentations[numth] = INITIAL_INDENTATION_LEVEL;
        numth++;
      }
      output.println();
      for (int ie = 0; ie < list.Length; ie++) {
        // Each thread keeps its own indentation while the threads interleave.
        int indent = indentations[list[ie].getThreadNumber()];
        list[ie].dumpByseq(indent, output);
        indentations[list[ie].getThreadNumber()] = list[ie].newLevel(indent);
      }
    }

    public static void main(string[] arg)
    {
      string eventSource = null;
      string reportFile = null;
      // One argument sends the report to standard output, and two send it to the named file.
      switch (arg.Length) {
        case 2:
          eventSource = arg[0];
          reportFile = arg[1];
          break;
        case 1:
          eventSource = arg[0];
          break;
        default:
          java.lang.System.err.println("Arguments are <input file> [<output file>]");
          java.lang.System.err.println("  output file defaults to stdout");
          java.lang.System.exit(-1);
          break;
      }
      FlightRecorderFormatter format = new FlightRecorderFormatter(eventSource);
      format.process(reportFile == null ? java.lang.System.@out : new java.io.PrintStream(new java.io.FileOutputStream(reportFile)));
    }

    private sealed class DummyThread
    {
      internal string name;

      internal string getName()
      {
        return name;
      }

      internal DummyThread(string threadName)
      {
        name = threadName;
      }
    }
  }
}
