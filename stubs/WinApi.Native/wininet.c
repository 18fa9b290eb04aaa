/* Stand-in for wininet.dll (Windows Internet API), absent on Linux: only InternetGetConnectedState, which the
   signature services call. This machine counts as connected when it has a network interface up other than
   the loopback one. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *description, int reserved)
{
    struct ifaddrs *list, *i;
    int connected = 0;
    (void)reserved;
    if (getifaddrs(&list) != 0) return 0;
    for (i = list; i != NULL; i = i->ifa_next)
        if (i->ifa_addr != NULL && (i->ifa_flags & IFF_UP) && !(i->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(list);
    if (description != NULL) *description = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
