/*
 * Stand-in for the 1-Wire TMEX driver (IBFS64.dll) and the adapters behind it, which this machine
 * lacks. Built by src/SetPrt.csproj into libIBFS64.so beside SetPrt.exe, where Mono finds it.
 *
 * The adapters that are plugged in come from the environment variable TMEX_ADAPTERS, a
 * comma-separated list of type:port or type:port:setup-result, for example "6:2:2,5:3"
 * (a setup result of 2 means the 1-Wire network is present but shorted).
 */
#include <stdlib.h>

/* Finds the n-th listed adapter; returns 0 when the list has fewer. */
static int listed(int n, int *type, int *port, int *setup)
{
    const char *s = getenv("TMEX_ADAPTERS");
    char *end;

    while (s != NULL && *s != '\0') {
        *type = (int)strtol(s, &end, 10);
        *port = *end == ':' ? (int)strtol(end + 1, &end, 10) : -1;
        *setup = *end == ':' ? (int)strtol(end + 1, &end, 10) : 1;
        if (n-- == 0)
            return 1;
        while (*end != '\0' && *end != ',')
            end++;
        s = *end == ',' ? end + 1 : end;
    }
    return 0;
}

/* A session handle holds the type in its high byte and the port in its low byte. */
int TMExtendedStartSession(short portNum, short portType, int *dataRate)
{
    (void)dataRate;
    if ((portType != 1 && portType != 2 && portType != 5 && portType != 6) || portNum < 0 || portNum > 15)
        return -1;
    return (portType << 8) | portNum;
}

int TMSetup(int sessionHandle)
{
    int n, type, port, setup;

    for (n = 0; listed(n, &type, &port, &setup); n++)
        if (type == sessionHandle >> 8 && port == (sessionHandle & 0xFF))
            return setup;
    return 0;
}

int TMEndSession(int sessionHandle)
{
    return sessionHandle > 0 ? 1 : 0;
}

short TMReadDefaultPort(short *portNum, short *portType)
{
    int type, port, setup;

    if (!listed(0, &type, &port, &setup))
        return 0;
    *portNum = (short)port;
    *portType = (short)type;
    return 1;
}
