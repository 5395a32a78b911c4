/* Stand-in for wininet.dll's InternetGetConnectedState, which ComInterface.IsConnectInternet calls:
   answers from this machine's network interfaces. Built to libwininet.so by wininet.targets;
   QuaroRo.dll.config maps wininet.dll to it for Mono. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

/* Connected when some interface other than loopback is up and running; the flags are not written. */
int InternetGetConnectedState(int description, int reserved)
{
    struct ifaddrs *list, *a;
    int connected = 0;
    if (getifaddrs(&list) != 0)
        return 0;
    for (a = list; a != NULL; a = a->ifa_next)
        if ((a->ifa_flags & IFF_UP) && (a->ifa_flags & IFF_RUNNING) && !(a->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(list);
    return connected;
}
