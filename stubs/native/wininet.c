/* Stand-in for wininet.dll's InternetSetOption, built into libwininet.so for BrowserCacheManager
 * under Mono. It takes the one option the library sets, 81 (INTERNET_OPTION_SUPPRESS_BEHAVIOR, a
 * 4-byte value), keeps its value and returns TRUE; any other option, a null buffer or another
 * length gives FALSE, as WinINet does. */
#define INTERNET_OPTION_SUPPRESS_BEHAVIOR 81

static int suppress_behavior;

int InternetSetOption(void *internet, int option, void *buffer, int length) {
    (void)internet;
    if (option != INTERNET_OPTION_SUPPRESS_BEHAVIOR || !buffer || length != 4) return 0;
    suppress_behavior = *(const int *)buffer;
    return 1;
}
