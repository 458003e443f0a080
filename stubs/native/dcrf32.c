/* Stand-in for dcrf32.dll, the contactless (Mifare 1K) card reader library (not part of the
 * program), with the functions DcCardfei declares: dc_init, dc_exit, dc_beep, dc_reset,
 * dc_request, dc_anticoll, dc_card, dc_halt, dc_load_key(_hex), dc_authentication, dc_read(_hex),
 * dc_write(_hex), dc_changeb3, a_hex, hex_a.
 * The card is the virtual card of card.h (LAUNDER_CARD): no file means no card; its serial and
 * its 64 blocks of 16 bytes live there. A block is read or written after dc_authentication of its
 * sector with the key loaded by dc_load_key for that sector (mode 0: key A, else key B, compared
 * with the sector trailer); block 0 is read-only. dc_init answers the reader handle 1; 0 answers
 * success, failures are negative: -1 bad handle, -2 no card, -3 authentication failed, -4 bad
 * block, sector or data, -5 sector not authenticated, -6 card file not writable. */
#include "card.h"

#define READER_HANDLE 1

static int reader_open;
static int selected;
static int authenticated = -1;          /* sector, or -1 */
static uint8_t loaded_keys[16][6];
static int key_loaded[16];

EXPORT int dc_init(short port, int baud)
{
    (void)port; (void)baud;
    reader_open = 1;
    selected = 0;
    authenticated = -1;
    return READER_HANDLE;
}

static int reader_ok(int icdev) { return reader_open && icdev == READER_HANDLE; }

EXPORT short dc_exit(int icdev)
{
    if (!reader_ok(icdev)) return -1;
    reader_open = selected = 0;
    authenticated = -1;
    return 0;
}

/* no speaker here */
EXPORT short dc_beep(int icdev, unsigned msec) { (void)msec; return reader_ok(icdev) ? 0 : -1; }

/* RF field reset: the card must be selected again */
EXPORT short dc_reset(int icdev, unsigned msec)
{
    (void)msec;
    if (!reader_ok(icdev)) return -1;
    selected = 0;
    authenticated = -1;
    return 0;
}

static uint64_t serial_number(const struct card *c)
{
    return (uint64_t)c->serial[0] | (uint64_t)c->serial[1] << 8 | (uint64_t)c->serial[2] << 16 | (uint64_t)c->serial[3] << 24;
}

/* tag type 0x0004: Mifare 1K */
EXPORT short dc_request(int icdev, char mode, unsigned *tagType)
{
    struct card c;
    (void)mode;
    if (!reader_ok(icdev)) return -1;
    if (!card_load(&c)) return -2;
    if (tagType) *tagType = 0x0004;
    return 0;
}

EXPORT short dc_anticoll(int icdev, char bcnt, uint64_t *snr)
{
    struct card c;
    (void)bcnt;
    if (!reader_ok(icdev)) return -1;
    if (!card_load(&c)) return -2;
    if (snr) *snr = serial_number(&c);
    return 0;
}

/* request + anticollision + select: answers the serial number */
EXPORT short dc_card(int icdev, char mode, uint64_t *snr)
{
    struct card c;
    (void)mode;
    if (!reader_ok(icdev)) return -1;
    authenticated = -1;
    selected = card_load(&c);
    if (!selected) return -2;
    if (snr) *snr = serial_number(&c);
    return 0;
}

EXPORT short dc_halt(int icdev)
{
    if (!reader_ok(icdev)) return -1;
    selected = 0;
    authenticated = -1;
    return 0;
}

EXPORT short dc_load_key(int icdev, int mode, int secnr, const uint8_t *key)
{
    (void)mode;
    if (!reader_ok(icdev)) return -1;
    if (secnr < 0 || secnr > 15 || key == NULL) return -4;
    memcpy(loaded_keys[secnr], key, 6);
    key_loaded[secnr] = 1;
    return 0;
}

static int from_hex(const char *s, uint8_t *out, size_t n)
{
    if (s == NULL || strlen(s) < 2 * n) return 0;
    return card_hex(s, out, n);
}

EXPORT short dc_load_key_hex(int icdev, int mode, int secnr, const char *key)
{
    uint8_t k[6];
    if (!reader_ok(icdev)) return -1;
    if (!from_hex(key, k, 6)) return -4;
    return dc_load_key(icdev, mode, secnr, k);
}

EXPORT short dc_authentication(int icdev, int mode, int secnr)
{
    struct card c;
    const uint8_t *trailer;
    if (!reader_ok(icdev)) return -1;
    if (secnr < 0 || secnr > 15) return -4;
    if (!selected || !card_load(&c)) { selected = 0; authenticated = -1; return -2; }
    trailer = c.mifare + (secnr * 4 + 3) * 16;
    if (!key_loaded[secnr] || memcmp(loaded_keys[secnr], mode == 0 ? trailer : trailer + 10, 6) != 0) {
        authenticated = -1;
        return -3;
    }
    authenticated = secnr;
    return 0;
}

static short block_access(int icdev, int adr, struct card *c)
{
    if (!reader_ok(icdev)) return -1;
    if (adr < 0 || adr > 63) return -4;
    if (!selected || !card_load(c)) { selected = 0; authenticated = -1; return -2; }
    if (authenticated != adr / 4) return -5;
    return 0;
}

/* 16 bytes of the block */
EXPORT short dc_read(int icdev, int adr, uint8_t *data)
{
    struct card c;
    short r = block_access(icdev, adr, &c);
    if (r != 0) return r;
    if (data == NULL) return -4;
    memcpy(data, c.mifare + adr * 16, 16);
    return 0;
}

/* 32 hex digits of the block */
EXPORT short dc_read_hex(int icdev, int adr, char *data)
{
    struct card c;
    int i;
    short r = block_access(icdev, adr, &c);
    if (r != 0) return r;
    if (data == NULL) return -4;
    for (i = 0; i < 16; i++) sprintf(data + 2 * i, "%02X", c.mifare[adr * 16 + i]);
    return 0;
}

static short write_block(int icdev, int adr, const uint8_t block[16])
{
    struct card c;
    short r = block_access(icdev, adr, &c);
    if (r != 0) return r;
    if (adr == 0) return -4; /* manufacturer block */
    memcpy(c.mifare + adr * 16, block, 16);
    return card_save(&c) ? 0 : -6;
}

/* The program passes its text as the data: up to 16 bytes of it, the rest of the block 0. */
EXPORT short dc_write(int icdev, int adr, const char *data)
{
    uint8_t block[16];
    size_t n;
    if (data == NULL) return -4;
    memset(block, 0, sizeof block);
    n = strnlen(data, 16);
    memcpy(block, data, n);
    return write_block(icdev, adr, block);
}

EXPORT short dc_write_hex(int icdev, int adr, const char *data)
{
    uint8_t block[16];
    if (!from_hex(data, block, 16)) return -4;
    return write_block(icdev, adr, block);
}

/* Rewrites the sector trailer: key A, access bytes from the access conditions b0..b3 (C1C2C3
 * as a 3-bit number per block, C1 the high bit), the user byte bk, key B. */
EXPORT short dc_changeb3(int icdev, int secnr, const uint8_t *keyA, int b0, int b1, int b2, int b3,
                         int bk, const uint8_t *keyB)
{
    uint8_t t[16];
    int b[4], i, c1 = 0, c2 = 0, c3 = 0;
    if (secnr < 0 || secnr > 15 || keyA == NULL || keyB == NULL) return -4;
    b[0] = b0; b[1] = b1; b[2] = b2; b[3] = b3;
    for (i = 0; i < 4; i++) {
        c1 |= ((b[i] >> 2) & 1) << i;
        c2 |= ((b[i] >> 1) & 1) << i;
        c3 |= (b[i] & 1) << i;
    }
    memcpy(t, keyA, 6);
    t[6] = (uint8_t)(((~c2 & 0xF) << 4) | (~c1 & 0xF));
    t[7] = (uint8_t)((c1 << 4) | (~c3 & 0xF));
    t[8] = (uint8_t)((c3 << 4) | c2);
    t[9] = (uint8_t)bk;
    memcpy(t + 10, keyB, 6);
    return write_block(icdev, secnr * 4 + 3, t);
}

/* a_hex(text, ref hex, len): the first len bytes of text as hex digits. The new string is
 * allocated with malloc, which the runtime frees after the call. */
EXPORT int a_hex(const char *text, char **hex, short len)
{
    int i;
    char *out;
    if (text == NULL || hex == NULL || len < 0) return -4;
    out = malloc((size_t)len * 2 + 1);
    if (out == NULL) return -6;
    for (i = 0; i < len; i++) sprintf(out + 2 * i, "%02X", (unsigned char)text[i]);
    out[2 * len] = '\0';
    *hex = out;
    return 0;
}

/* hex_a(ref hex, ref text, len): the first len hex digits of hex as bytes. */
EXPORT void hex_a(char **hex, char **text, int len)
{
    int i, n;
    char *out;
    if (hex == NULL || *hex == NULL || text == NULL || len < 0) return;
    n = len / 2;
    out = malloc((size_t)n + 1);
    if (out == NULL) return;
    for (i = 0; i < n; i++) {
        unsigned v = 0;
        if (sscanf(*hex + 2 * i, "%2x", &v) != 1) break;
        out[i] = (char)v;
    }
    out[i] = '\0';
    *text = out;
}
