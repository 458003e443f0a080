/* Stand-in for dcrf32.dll, the contactless (Mifare 1K) card reader library (not part of the
 * program), with the functions DcCardfei calls: dc_init, dc_exit, dc_beep, dc_reset, dc_card,
 * dc_load_key, dc_authentication, dc_read, dc_write.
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

EXPORT short dc_load_key(int icdev, int mode, int secnr, const uint8_t *key)
{
    (void)mode;
    if (!reader_ok(icdev)) return -1;
    if (secnr < 0 || secnr > 15 || key == NULL) return -4;
    memcpy(loaded_keys[secnr], key, 6);
    key_loaded[secnr] = 1;
    return 0;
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
