/* Stand-in for kernel32.dll's MoveFileExW on Linux, for the tests only. With MOVEFILE_DELAY_UNTIL_REBOOT
 * it does what Windows does at that call: it adds the path, a line each, to the pending list, here the
 * file PendingFileRenameOperations in $TMPDIR (else /tmp), and returns TRUE. LockFinder uses no other flag.
 * Built by tests/QuaraNex.Tests.csproj as libkernel32.dll.so. */
#include <iconv.h>
#include <limits.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define MOVEFILE_DELAY_UNTIL_REBOOT 0x4

static void to_utf8(const uint16_t *in, char *out, size_t outlen)
{
    size_t n = 0, left = outlen - 1;
    while (in[n]) n++;
    char *i = (char *)in, *o = out;
    n *= 2;
    iconv_t cd = iconv_open("UTF-8", "UTF-16LE");
    iconv(cd, &i, &n, &o, &left);
    iconv_close(cd);
    *o = 0;
}

int32_t MoveFileExW(const uint16_t *lpExistingFileName, const uint16_t *lpNewFileName, uint32_t dwFlags)
{
    char from[PATH_MAX], list[PATH_MAX];
    if (!(dwFlags & MOVEFILE_DELAY_UNTIL_REBOOT)) return 0;
    to_utf8(lpExistingFileName, from, sizeof from);
    const char *tmp = getenv("TMPDIR");
    snprintf(list, sizeof list, "%s/PendingFileRenameOperations", tmp && *tmp ? tmp : "/tmp");
    FILE *f = fopen(list, "a");
    if (!f) return 0;
    fprintf(f, "%s\n", from);
    return fclose(f) == 0;
}
