/*
 * Defines the callback through which registered listeners receive stat reports.
 */
namespace com.ibm.disthub2.spi {
public interface StatListener {
    void receiveStats(StatReport sr);

}
}
