/* Stand-in for wininet.dll's InternetSetOption, built into libwininet.so for BrowserCacheManager
 * under Mono: it accepts the option and returns TRUE. */
int InternetSetOption(void *internet, int option, void *buffer, int length) {
    (void)internet; (void)option; (void)buffer; (void)length;
    return 1;
}

