/* Stand-in for MCS_SR.dll, the SLE4442 contact IC-card reader library (not part of the program),
 * with the functions the program calls (Card, F_member_add, F_member_xuka, F_youhuika_xuka,
 * F_zongdian_xuka, F_ShowClother): MCS_InitComm, MCS_ExitComm, MCS_SetStringMode, MCS_TestDoor,
 * SLE4442_OpenCard/CloseCard/ReadChar/WriteChar/VerifyPWD.
 * The card is the virtual card of card.h (LAUNDER_CARD): no file means no card. 0 answers
 * success; failures are negative: -1 reader not open, -2 no card / card not opened, -3 wrong
 * security code or card locked (3 wrong codes lock it), -4 address or length out of 0..255,
 * -5 security code not verified (needed to write), -6 card file not
 * writable. Data is binary whatever the string mode. */
#include "card.h"

static int reader_open;
static int card_open;
static int verified;

EXPORT short MCS_InitComm(uint8_t port, uint32_t baud)
{
    (void)port; (void)baud;
    reader_open = 1;
    card_open = verified = 0;
    return 0;
}

EXPORT int MCS_ExitComm(void)
{
    reader_open = card_open = verified = 0;
    return 1;
}

EXPORT int MCS_SetStringMode(uint8_t mode)
{
    (void)mode;
    return reader_open;
}

/* 0 when a card is in the reader */
EXPORT short MCS_TestDoor(void)
{
    struct card c;
    if (!reader_open) return -1;
    return card_load(&c) ? 0 : -2;
}

/* The answer-to-reset is not written back into the caller's string. */
EXPORT short SLE4442_OpenCard(char *atr)
{
    struct card c;
    (void)atr;
    if (!reader_open) return -1;
    verified = 0;
    card_open = card_load(&c);
    return card_open ? 0 : -2;
}

EXPORT int SLE4442_CloseCard(void)
{
    card_open = verified = 0;
    return 1;
}

static short open_card(struct card *c)
{
    if (!reader_open) return -1;
    if (!card_open || !card_load(c)) { card_open = verified = 0; return -2; }
    return 0;
}

EXPORT short SLE4442_ReadChar(int addr, int length, uint8_t *data)
{
    struct card c;
    short r = open_card(&c);
    if (r != 0) return r;
    if (addr < 0 || length < 0 || addr + length > 256 || (length > 0 && data == NULL)) return -4;
    memcpy(data, c.sle4442 + addr, (size_t)length);
    return 0;
}

EXPORT short SLE4442_WriteChar(int addr, int length, const uint8_t *data)
{
    struct card c;
    short r = open_card(&c);
    if (r != 0) return r;
    if (addr < 0 || length < 0 || addr + length > 256 || (length > 0 && data == NULL)) return -4;
    if (!verified) return -5;
    memcpy(c.sle4442 + addr, data, (size_t)length);
    return card_save(&c) ? 0 : -6;
}

EXPORT short SLE4442_VerifyPWD(uint8_t p1, uint8_t p2, uint8_t p3)
{
    struct card c;
    short r = open_card(&c);
    if (r != 0) return r;
    if (c.psc_errors <= 0) { verified = 0; return -3; }
    if (c.psc[0] == p1 && c.psc[1] == p2 && c.psc[2] == p3) {
        c.psc_errors = 3;
        verified = 1;
    } else {
        c.psc_errors--;
        verified = 0;
    }
    if (!card_save(&c)) return -6;
    return verified ? 0 : -3;
}
