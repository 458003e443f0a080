/* Stand-in for POSDLL.dll, the receipt printer and cash drawer library (not part of the
 * program), with the functions the program calls (launder.Comment, the printing NativeWIN32 and
 * the NativeWIN32 classes nested in the forms). There is no printer: POS_Open starts a new text
 * file in the spool folder (LAUNDER_SPOOL), posdll-<time>-....txt, whose first line names the port,
 * and until POS_Close the output goes there: text as it is (UTF-8), a line feed per POS_FeedLine,
 * and one bracketed line per other output, e.g. "[barcode type=0x45 data=*PH000005*]", "[cut]",
 * "[bitmap ...]", "[raw 1B 70 00 05 05]" for bytes sent with POS_WriteFile (the drawer kick).
 * Settings (mode, motion unit, spacing) answer success and print nothing. Answers are the
 * program's own constants: POS_SUCCESS 1001, POS_ERROR_INVALID_HANDLE 1101 (no port open),
 * POS_ERROR_INVALID_PARAMETER 1102, POS_ERROR_INVALID_PATH 1106. */
#include "common.h"

#define POS_SUCCESS 1001
#define POS_ERROR_INVALID_HANDLE 1101
#define POS_ERROR_INVALID_PARAMETER 1102
#define POS_ERROR_INVALID_PATH 1106
#define MAX_BMPS 32

static FILE *out;            /* the open port's spool file */
static int handle;           /* the open port's handle */
static int next_handle = 100;
static char *flash_bmp[MAX_BMPS];

static void emit(const char *s, size_t n)
{
    if (out) { fwrite(s, 1, n, out); fflush(out); }
}

static void emitf(const char *fmt, const char *a, int x)
{
    char buf[2048];
    int n = snprintf(buf, sizeof buf, fmt, a ? a : "", x);
    if (n > (int)sizeof buf - 1) n = (int)sizeof buf - 1;
    if (n > 0) emit(buf, (size_t)n);
}

static int is_open(void) { return out != NULL; }

EXPORT int POS_Open(const char *port, int baud, int dataBits, int stopBits, int parity, int flowControl)
{
    char path[1024];
    (void)baud; (void)dataBits; (void)stopBits; (void)parity; (void)flowControl;
    if (port == NULL || *port == '\0') return -1;
    if (out) fclose(out);
    stub_new_spool_file(path, sizeof path, "posdll", ".txt");
    out = fopen(path, "w");
    if (out == NULL) return -1;
    fprintf(out, "port: %s\n", port);
    fflush(out);
    handle = next_handle++;
    return handle;
}

EXPORT int POS_Close(void)
{
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    fclose(out);
    out = NULL;
    handle = 0;
    return POS_SUCCESS;
}

EXPORT int POS_SetMode(int mode) { (void)mode; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_SetMotionUnit(int h, int v) { (void)h; (void)v; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_SetLineSpacing(int d) { (void)d; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_SetRightSpacing(int d) { (void)d; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }

EXPORT int POS_FeedLine(void)
{
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    emit("\n", 1);
    return POS_SUCCESS;
}

EXPORT int POS_S_TextOut(const char *text, int x, int wTimes, int hTimes, int fontType, int fontStyle)
{
    (void)x; (void)wTimes; (void)hTimes; (void)fontType; (void)fontStyle;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (text == NULL) return POS_ERROR_INVALID_PARAMETER;
    emit(text, strlen(text));
    return POS_SUCCESS;
}

static int barcode(const char *info, int type, int bytes)
{
    char data[512];
    size_t n;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (info == NULL || bytes < 0) return POS_ERROR_INVALID_PARAMETER;
    n = strnlen(info, (size_t)bytes);
    if (n >= sizeof data) n = sizeof data - 1;
    memcpy(data, info, n);
    data[n] = '\0';
    emitf("[barcode type=0x%2$X data=%1$s]\n", data, type);
    return POS_SUCCESS;
}

EXPORT int POS_S_SetBarcode(const char *info, int x, int type, int widthX, int height, int hriFont, int hriPos, int bytes)
{
    (void)x; (void)widthX; (void)height; (void)hriFont; (void)hriPos;
    return barcode(info, type, bytes);
}

EXPORT int POS_CutPaper(int mode, int distance)
{
    (void)distance;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    emitf("%s[cut mode=%d]\n", "", mode);
    return POS_SUCCESS;
}

static int bitmap(const char *path, const char *where)
{
    char line[1200];
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (path == NULL || access(path, R_OK) != 0) return POS_ERROR_INVALID_PATH;
    snprintf(line, sizeof line, "[bitmap %s%s]\n", where, path);
    emit(line, strlen(line));
    return POS_SUCCESS;
}

static int keep_bmp(char **table, const char *path, int id)
{
    if (id < 0 || id >= MAX_BMPS || path == NULL) return POS_ERROR_INVALID_PARAMETER;
    if (access(path, R_OK) != 0) return POS_ERROR_INVALID_PATH;
    free(table[id]);
    table[id] = strdup(path);
    return POS_SUCCESS;
}

/* count bitmaps, numbered 1..count as the program selects them */
EXPORT int POS_PreDownloadBmpsToFlash(const char **paths, int count)
{
    int i, r = POS_SUCCESS;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (paths == NULL || count < 0 || count >= MAX_BMPS) return POS_ERROR_INVALID_PARAMETER;
    for (i = 0; i < count && r == POS_SUCCESS; i++) r = keep_bmp(flash_bmp, paths[i], i + 1);
    return r;
}

static int stored_bitmap(char **table, int id, const char *where)
{
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (id < 0 || id >= MAX_BMPS || table[id] == NULL) return POS_ERROR_INVALID_PARAMETER;
    return bitmap(table[id], where);
}

EXPORT int POS_S_PrintBmpInFlash(int id, int x, int mode) { (void)x; (void)mode; return stored_bitmap(flash_bmp, id, "flash "); }

/* raw bytes to the port; answers how many were written */
EXPORT int POS_WriteFile(int h, const unsigned char *data, int count)
{
    int i;
    char hex[4];
    if (!is_open() || h != handle) return 0;
    if (data == NULL || count < 0) return 0;
    emit("[raw", 4);
    for (i = 0; i < count; i++) { snprintf(hex, sizeof hex, " %02X", data[i]); emit(hex, 3); }
    emit("]\n", 2);
    return count;
}

EXPORT int POS_StartDoc(void)
{
    if (!is_open()) return 0;
    emit("[start doc]\n", 12);
    return 1;
}

EXPORT int POS_EndDoc(void)
{
    if (!is_open()) return 0;
    emit("[end doc]\n", 10);
    return 1;
}
