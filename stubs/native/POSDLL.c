/* Stand-in for POSDLL.dll, the receipt printer and cash drawer library (not part of the
 * program), with the functions the program declares (launder.Comment, launder.打印.NativeWIN32 and
 * the NativeWIN32 classes nested in the forms). There is no printer: POS_Open starts a new text
 * file in the spool folder (LAUNDER_SPOOL), posdll-<time>-....txt, whose first line names the port,
 * and until POS_Close the output goes there: text as it is (UTF-8), a line feed per POS_FeedLine,
 * and one bracketed line per other output, e.g. "[barcode type=0x45 data=*PH000005*]", "[cut]",
 * "[drawer]", "[bitmap ...]", "[raw 1B 70 00 05 05]" for bytes sent with POS_WriteFile. Settings
 * (mode, motion unit, spacing, code page, area) answer success and print nothing. Answers are the
 * program's own constants: POS_SUCCESS 1001, POS_FAIL 1002, POS_ERROR_INVALID_HANDLE 1101 (no
 * port open), POS_ERROR_INVALID_PARAMETER 1102, POS_ERROR_INVALID_PATH 1106. Nothing is ever read
 * back from the printer. */
#include "common.h"

#define POS_SUCCESS 1001
#define POS_FAIL 1002
#define POS_ERROR_INVALID_HANDLE 1101
#define POS_ERROR_INVALID_PARAMETER 1102
#define POS_ERROR_INVALID_PATH 1106
#define MAX_BMPS 32

static FILE *out;            /* the open port's spool file */
static int handle;           /* the open port's handle */
static int next_handle = 100;
static FILE *saved;          /* POS_BeginSaveFile target */
static int to_printer = 1;
static char *page;           /* page mode buffer */
static size_t page_len;
static char *ram_bmp[MAX_BMPS];
static char *flash_bmp[MAX_BMPS];

static void emit(const char *s, size_t n)
{
    if (out && to_printer) { fwrite(s, 1, n, out); fflush(out); }
    if (saved) { fwrite(s, 1, n, saved); fflush(saved); }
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

EXPORT int POS_SetHandle(int h)
{
    return (is_open() && h == handle) ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE;
}

EXPORT int POS_Reset(void) { return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_SetMode(int mode) { (void)mode; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_SetMotionUnit(int h, int v) { (void)h; (void)v; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_SetCharSetAndCodePage(int cs, int cp) { (void)cs; (void)cp; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_SetLineSpacing(int d) { (void)d; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_SetRightSpacing(int d) { (void)d; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }
EXPORT int POS_S_SetAreaWidth(int w) { (void)w; return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE; }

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

EXPORT int POS_KickOutDrawer(int id, int onTimes, int offTimes)
{
    (void)onTimes; (void)offTimes;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    emitf("%s[drawer %d]\n", "", id);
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

EXPORT int POS_PreDownloadBmpToRAM(const char *path, int id)
{
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    return keep_bmp(ram_bmp, path, id);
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

EXPORT int POS_S_DownloadAndPrintBmp(const char *path, int x, int mode) { (void)x; (void)mode; return bitmap(path, ""); }
EXPORT int POS_S_PrintBmpInRAM(int id, int x, int mode) { (void)x; (void)mode; return stored_bitmap(ram_bmp, id, "ram "); }
EXPORT int POS_S_PrintBmpInFlash(int id, int x, int mode) { (void)x; (void)mode; return stored_bitmap(flash_bmp, id, "flash "); }

/* Page mode: output is collected and printed by POS_PL_Print, dropped by POS_PL_Clear. */
static void page_add(const char *s)
{
    size_t n = strlen(s);
    char *p = realloc(page, page_len + n + 1);
    if (p == NULL) return;
    page = p;
    memcpy(page + page_len, s, n + 1);
    page_len += n;
}

EXPORT int POS_PL_SetArea(int x, int y, int w, int h, int dir)
{
    (void)x; (void)y; (void)w; (void)h; (void)dir;
    return is_open() ? POS_SUCCESS : POS_ERROR_INVALID_HANDLE;
}

EXPORT int POS_PL_TextOut(const char *text, int x, int y, int wTimes, int hTimes, int fontType, int fontStyle)
{
    (void)x; (void)y; (void)wTimes; (void)hTimes; (void)fontType; (void)fontStyle;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (text == NULL) return POS_ERROR_INVALID_PARAMETER;
    page_add(text);
    page_add("\n");
    return POS_SUCCESS;
}

EXPORT int POS_PL_SetBarcode(const char *info, int x, int y, int type, int widthX, int height, int hriPos, int bytes)
{
    char line[600];
    size_t n;
    (void)x; (void)y; (void)widthX; (void)height; (void)hriPos;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (info == NULL || bytes < 0) return POS_ERROR_INVALID_PARAMETER;
    n = strnlen(info, (size_t)bytes);
    if (n > 500) n = 500;
    snprintf(line, sizeof line, "[barcode type=0x%X data=%.*s]\n", type, (int)n, info);
    page_add(line);
    return POS_SUCCESS;
}

EXPORT int POS_PL_DownloadAndPrintBmp(const char *path, int x, int y, int mode)
{
    char line[1200];
    (void)x; (void)y; (void)mode;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (path == NULL || access(path, R_OK) != 0) return POS_ERROR_INVALID_PATH;
    snprintf(line, sizeof line, "[bitmap %s]\n", path);
    page_add(line);
    return POS_SUCCESS;
}

/* declared by the program with the bitmap's path as first argument */
EXPORT int POS_PL_PrintBmpInRAM(const char *path, int x, int y, int mode)
{
    return POS_PL_DownloadAndPrintBmp(path, x, y, mode);
}

EXPORT int POS_PL_Print(void)
{
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (page_len) emit(page, page_len);
    free(page);
    page = NULL;
    page_len = 0;
    return POS_SUCCESS;
}

EXPORT int POS_PL_Clear(void)
{
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    free(page);
    page = NULL;
    page_len = 0;
    return POS_SUCCESS;
}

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

/* The printer sends nothing back: no bytes are read. */
EXPORT int OS_ReadFile(int h, intptr_t data, int count, int timeouts)
{
    (void)h; (void)data; (void)count; (void)timeouts;
    return 0;
}

/* status byte 0 (ready) into the first byte of the caller's buffer */
EXPORT int POS_QueryStatus(char *status, int timeouts)
{
    (void)timeouts;
    if (!is_open()) return POS_ERROR_INVALID_HANDLE;
    if (status) status[0] = 0;
    return POS_SUCCESS;
}

EXPORT int POS_RTQueryStatus(char *status) { return POS_QueryStatus(status, 0); }

/* No network printer is reachable from here. */
EXPORT int POS_NETQueryStatus(const char *address, char *status)
{
    (void)address; (void)status;
    return POS_FAIL;
}

/* declared by the program with the numbers passed by value: nothing can be written back */
EXPORT int POS_GetVersionInfo(int major, int minor) { (void)major; (void)minor; return POS_SUCCESS; }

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

/* Output from now on is also saved to the file; with toPrinter false, only there. */
EXPORT int POS_BeginSaveFile(const char *fileName, int toPrinter)
{
    if (fileName == NULL) return 0;
    if (saved) fclose(saved);
    saved = fopen(fileName, "wb");
    if (saved == NULL) return 0;
    to_printer = toPrinter != 0;
    return 1;
}

EXPORT int POS_EndSaveFile(void)
{
    if (saved == NULL) return 0;
    fclose(saved);
    saved = NULL;
    to_printer = 1;
    return 1;
}
