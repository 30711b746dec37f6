// Stand-in for the handheld's Hardware library. There is no device here to keep awake, so
// KeepAlive does nothing.
namespace System {
    public class Hardware {
        public void KeepAlive() {
        }
    }
}
