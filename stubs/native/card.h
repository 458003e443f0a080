/* Stand-in helper for the card-reader stand-ins MCS_SR.dll and dcrf32.dll (not part of the
 * program): the virtual card. It lives in one text file (LAUNDER_CARD, default card.bin in the
 * current directory); no file means no card on the reader. Lines of key=value, any missing key
 * taking the value of a blank card:
 *   serial=1A2B3C4D          the contactless card's serial number (4 bytes hex; blank 00000000)
 *   psc=FFFFFF               the SLE4442 programmable security code (3 bytes hex; blank FFFFFF)
 *   psc_errors=3             SLE4442 tries left; 0 locks the card (blank 3)
 *   sle4442=<512 hex>        SLE4442 main memory, 256 bytes (blank all FF)
 *   mifare=<2048 hex>        contactless (Mifare 1K) memory, 64 blocks of 16 bytes (blank: block 0
 *                            holds the serial, each sector trailer holds key A FFFFFFFFFFFF,
 *                            access bytes FF0780 69 and key B FFFFFFFFFFFF, the rest 00)
 * Every write is saved to the file at once. */
#ifndef LAUNDER_STUB_CARD_H
#define LAUNDER_STUB_CARD_H
#include "common.h"
#include <stdint.h>

struct card {
    uint8_t serial[4];
    uint8_t psc[3];
    int psc_errors;
    uint8_t sle4442[256];
    uint8_t mifare[1024];
};

static inline int card_hex(const char *s, uint8_t *out, size_t n)
{
    size_t i;
    for (i = 0; i < n; i++) {
        unsigned v;
        if (sscanf(s + 2 * i, "%2x", &v) != 1) return 0;
        out[i] = (uint8_t)v;
    }
    return 1;
}

static inline void card_blank_mifare(struct card *c)
{
    int s;
    memset(c->mifare, 0, sizeof c->mifare);
    memcpy(c->mifare, c->serial, 4);
    c->mifare[4] = c->serial[0] ^ c->serial[1] ^ c->serial[2] ^ c->serial[3];
    for (s = 0; s < 16; s++) {
        uint8_t *t = c->mifare + (s * 4 + 3) * 16;
        memset(t, 0xFF, 6);
        t[6] = 0xFF; t[7] = 0x07; t[8] = 0x80; t[9] = 0x69;
        memset(t + 10, 0xFF, 6);
    }
}

/* 1 and the card when the card file is there, else 0 ("no card") */
static inline int card_load(struct card *c)
{
    FILE *f = fopen(stub_card_path(), "r");
    char line[4200];
    int have_mifare = 0;
    if (f == NULL) return 0;
    memset(c->serial, 0, 4);
    memset(c->psc, 0xFF, 3);
    c->psc_errors = 3;
    memset(c->sle4442, 0xFF, sizeof c->sle4442);
    while (fgets(line, sizeof line, f) != NULL) {
        char *v = strchr(line, '=');
        if (v == NULL || line[0] == '#') continue;
        *v++ = '\0';
        if (strcmp(line, "serial") == 0) card_hex(v, c->serial, 4);
        else if (strcmp(line, "psc") == 0) card_hex(v, c->psc, 3);
        else if (strcmp(line, "psc_errors") == 0) c->psc_errors = atoi(v);
        else if (strcmp(line, "sle4442") == 0) card_hex(v, c->sle4442, sizeof c->sle4442);
        else if (strcmp(line, "mifare") == 0) have_mifare = card_hex(v, c->mifare, sizeof c->mifare);
    }
    fclose(f);
    if (!have_mifare) card_blank_mifare(c);
    return 1;
}

static inline void card_put_hex(FILE *f, const char *key, const uint8_t *p, size_t n)
{
    size_t i;
    fprintf(f, "%s=", key);
    for (i = 0; i < n; i++) fprintf(f, "%02X", p[i]);
    fputc('\n', f);
}

/* 1 when saved */
static inline int card_save(const struct card *c)
{
    char tmp[1100];
    FILE *f;
    snprintf(tmp, sizeof tmp, "%s.tmp%d", stub_card_path(), (int)getpid());
    f = fopen(tmp, "w");
    if (f == NULL) return 0;
    fputs("# virtual card of the card-reader stand-ins (stubs/native/card.h)\n", f);
    card_put_hex(f, "serial", c->serial, 4);
    card_put_hex(f, "psc", c->psc, 3);
    fprintf(f, "psc_errors=%d\n", c->psc_errors);
    card_put_hex(f, "sle4442", c->sle4442, sizeof c->sle4442);
    card_put_hex(f, "mifare", c->mifare, sizeof c->mifare);
    if (fclose(f) != 0 || rename(tmp, stub_card_path()) != 0) { remove(tmp); return 0; }
    return 1;
}
#endif
