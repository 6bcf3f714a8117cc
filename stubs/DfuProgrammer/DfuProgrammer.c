/* Stand-in for the native firmware-programming library (DfuProgrammer) that the program calls to
 * put a .dfu file on a pump in programming mode. The real library talks to the pump over USB; this
 * one takes the file named by the environment variable DFU_DEVICE as the pump's flash: when it
 * names a file, one pump is in programming mode. Built by the program's project file into
 * libDfuProgrammer.so beside CompactPumpe.exe. */
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>

int GetDeviceCount(void)
{
    const char *flash = getenv("DFU_DEVICE");
    struct stat st;
    return flash != NULL && stat(flash, &st) == 0 && S_ISREG(st.st_mode) ? 1 : 0;
}

/* Erasing (the flash filled with 0xFF) reports 0 to 100, programming 101 to 200. Error codes:
 * 1 firmware file unreadable, 2 firmware file empty, 3 no pump in programming mode, 4 flash not
 * writable. */
int TransmitProgramm(void (*progress)(int), const char *file)
{
    FILE *in = fopen(file, "rb"), *out;
    char *firmware;
    long size, done = 0;
    int i;
    if (in == NULL)
        return 1;
    fseek(in, 0, SEEK_END);
    size = ftell(in);
    rewind(in);
    if (size <= 0) {
        fclose(in);
        return size == 0 ? 2 : 1;
    }
    firmware = malloc(size);
    if (fread(firmware, 1, size, in) != (size_t)size) {
        fclose(in);
        free(firmware);
        return 1;
    }
    fclose(in);
    if (!GetDeviceCount()) {
        free(firmware);
        return 3;
    }
    out = fopen(getenv("DFU_DEVICE"), "wb");
    if (out == NULL) {
        free(firmware);
        return 4;
    }
    for (i = 0; i <= 100; i++) {
        for (; done < size * i / 100; done++)
            fputc(0xFF, out);
        progress(i);
    }
    rewind(out);
    done = 0;
    for (i = 1; i <= 100; i++) {
        long end = size * i / 100;
        fwrite(firmware + done, 1, end - done, out);
        done = end;
        progress(100 + i);
    }
    fclose(out);
    free(firmware);
    return 0;
}
