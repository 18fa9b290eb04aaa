/* Stand-in for TShl_CSN.dll, the TrustySign smart-card middleware of the notaries' cards (a device and native
   Windows code that can't be had). A plain stand-in: the card in the reader is a text file named by the
   environment variable TSHL_CARD (lines KEY=value: DN, POLICIES and EXTENSIONS as ';'-separated OIDs, CERTINFO,
   and GRAPHSIG / SCEAU / CACHET naming image files beside it). A "signature" is a dsig:Signature element that
   carries the signer's DN and a checksum (FNV-1a) of the signed element's content, appended inside that element.
   Results are handed out as handles to lists of byte buffers, as the callers expect. */
#define _GNU_SOURCE
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef unsigned int uint;

#define MAX_RESULTS 256
#define MAX_ITEMS 64
#define SIG_OPEN "<dsig:Signature "
#define SIG_CLOSE "</dsig:Signature>"

static struct { int used; uint count; unsigned char *items[MAX_ITEMS]; uint sizes[MAX_ITEMS]; } results[MAX_RESULTS];
static char card[8192];
static char last_error[512] = "";
static uint session = 0, next_session = 0;
static char sig_id[128] = "", place_country[128] = "", place_city[128] = "", place_postcode[32] = "";

static uint fail(const char *message) { snprintf(last_error, sizeof last_error, "%s", message); return 1; }

/* Reads the card file; 0 when there is no card in the reader. */
static int read_card(void)
{
    const char *path = getenv("TSHL_CARD");
    FILE *f;
    size_t n;
    if (path == NULL || (f = fopen(path, "r")) == NULL) return 0;
    n = fread(card, 1, sizeof card - 1, f);
    card[n] = 0;
    fclose(f);
    return 1;
}

/* Copies the value of KEY from the card into out ("" when absent). */
static void card_value(const char *key, char *out, size_t size)
{
    size_t k = strlen(key);
    const char *line = card;
    out[0] = 0;
    while (line && *line) {
        if (strncmp(line, key, k) == 0 && line[k] == '=') {
            const char *end = strpbrk(line + k + 1, "\r\n");
            size_t len = end ? (size_t)(end - line - k - 1) : strlen(line + k + 1);
            if (len >= size) len = size - 1;
            memcpy(out, line + k + 1, len);
            out[len] = 0;
            return;
        }
        line = strchr(line, '\n');
        if (line) line++;
    }
}

static uint new_result(void)
{
    uint i;
    for (i = 0; i < MAX_RESULTS; i++)
        if (!results[i].used) { results[i].used = 1; results[i].count = 0; return i + 1; }
    return 0;
}

static void add_item(uint h, const void *data, uint size)
{
    if (h == 0 || results[h - 1].count >= MAX_ITEMS) return;
    results[h - 1].items[results[h - 1].count] = malloc(size + 1);
    memcpy(results[h - 1].items[results[h - 1].count], data, size);
    results[h - 1].items[results[h - 1].count][size] = 0;
    results[h - 1].sizes[results[h - 1].count++] = size;
}

/* An identifier passed without its length: the leading characters that an XML Id may hold. */
static void read_id(const char *p, char *out, size_t size)
{
    size_t n = 0;
    while (p && n + 1 < size && (( p[n] >= 'a' && p[n] <= 'z') || (p[n] >= 'A' && p[n] <= 'Z') || (p[n] >= '0' && p[n] <= '9') || p[n] == '_' || p[n] == '-' || p[n] == '.'))
        { out[n] = p[n]; n++; }
    out[n] = 0;
}

static unsigned long long fnv(const char *p, size_t n, const char *dn)
{
    unsigned long long h = 1469598103934665603ULL;
    size_t i;
    for (i = 0; i < n; i++) { h ^= (unsigned char)p[i]; h *= 1099511628211ULL; }
    for (; *dn; dn++) { h ^= (unsigned char)*dn; h *= 1099511628211ULL; }
    return h;
}

/* Start of the content of the first element of data (after its start tag), or NULL. */
static const char *content_start(const char *data, const char *end)
{
    const char *p = data;
    while (p < end && (p = memchr(p, '<', end - p)) != NULL && p + 1 < end && (p[1] == '?' || p[1] == '!')) p++;
    if (p == NULL || p >= end) return NULL;
    p = memchr(p, '>', end - p);
    return p ? p + 1 : NULL;
}

/* Signs the first element of data: appends a signature before its closing tag. */
static uint sign(const char *data, uint size, const char *id, uint *hResult)
{
    char dn[1024], signature[4096];
    const char *close, *start, *end = data + size;
    char *out;
    int len;
    if (session == 0) return fail("Aucune session ouverte sur la carte.");
    card_value("DN", dn, sizeof dn);
    close = end;
    while (close > data && *(close - 1) != '<') close--;
    if (close <= data || close[0] != '/') return fail("Flux XML mal formé.");
    close--;
    start = content_start(data, close);
    if (start == NULL) return fail("Flux XML mal formé.");
    len = snprintf(signature, sizeof signature,
        SIG_OPEN "xmlns:dsig=\"http://www.w3.org/2000/09/xmldsig#\" Id=\"%s\"><dsig:SignatureValue>%016llx</dsig:SignatureValue>"
        "<dsig:KeyInfo><dsig:X509SubjectName>%s</dsig:X509SubjectName></dsig:KeyInfo>"
        "<dsig:Object><SignatureProductionPlace>%s %s %s</SignatureProductionPlace></dsig:Object>" SIG_CLOSE,
        id, fnv(start, close - start, dn), dn, place_postcode, place_city, place_country);
    out = malloc(size + len + 1);
    memcpy(out, data, close - data);
    memcpy(out + (close - data), signature, len);
    memcpy(out + (close - data) + len, close, end - close);
    *hResult = new_result();
    add_item(*hResult, out, size + len);
    free(out);
    return 0;
}

const char *GetModuleVersion(void) { return "3.5.0"; }

uint TS_CreateSession(uint *hSession)
{
    if (!read_card()) return fail("Aucune carte n'est présente dans le lecteur.");
    session = ++next_session;
    *hSession = session;
    return 0;
}

uint TS_ReleaseSession(uint hSession) { if (hSession == session) session = 0; return 1; }

uint TS_Login(uint hSession) { return hSession == session && session != 0 ? 0 : fail("Session invalide."); }

uint TS_GetLastErrorMessage(uint hSession, char *message, uint count)
{
    snprintf(message, count, "%s", last_error);
    return 0;
}

uint TS_GetDN(uint hSession, char *dn, uint *dnSize)
{
    char value[1024];
    if (hSession != session || session == 0) return fail("Session invalide.");
    card_value("DN", value, sizeof value);
    if (strlen(value) + 1 > *dnSize) return fail("Tampon trop petit.");
    strcpy(dn, value);
    *dnSize = strlen(value) + 1;
    return 0;
}

uint TS_GetResultCount(uint hResult, uint *count)
{
    if (hResult == 0 || hResult > MAX_RESULTS || !results[hResult - 1].used) return fail("Résultat invalide.");
    *count = results[hResult - 1].count;
    return 0;
}

uint TS_GetResultMaxSize(uint hResult, uint *maxSize)
{
    uint i;
    if (hResult == 0 || hResult > MAX_RESULTS || !results[hResult - 1].used) return fail("Résultat invalide.");
    *maxSize = 0;
    for (i = 0; i < results[hResult - 1].count; i++)
        if (results[hResult - 1].sizes[i] > *maxSize) *maxSize = results[hResult - 1].sizes[i];
    return 0;
}

uint TS_GetItemResult(uint hResult, uint item, unsigned char *result, uint *resultSize)
{
    if (hResult == 0 || hResult > MAX_RESULTS || !results[hResult - 1].used || item >= results[hResult - 1].count) return fail("Résultat invalide.");
    if (results[hResult - 1].sizes[item] > *resultSize) return fail("Tampon trop petit.");
    /* the buffer keeps its size (that of the largest item), the rest filled with zeros */
    memcpy(result, results[hResult - 1].items[item], results[hResult - 1].sizes[item]);
    memset(result + results[hResult - 1].sizes[item], 0, *resultSize - results[hResult - 1].sizes[item]);
    return 0;
}

uint TS_ReleaseResult(uint hResult)
{
    uint i;
    if (hResult == 0 || hResult > MAX_RESULTS || !results[hResult - 1].used) return fail("Résultat invalide.");
    for (i = 0; i < results[hResult - 1].count; i++) free(results[hResult - 1].items[i]);
    results[hResult - 1].used = 0;
    return 0;
}

uint TS_XMLSign(uint hSession, uint hXml, const char *sigPrefix, const unsigned char *sourceData, uint sourceDataSize, uint timeStamp, uint forceLogin, uint *hResult)
{
    char id[128];
    read_id(sigPrefix, id, sizeof id);
    if (hSession != session) return fail("Session invalide.");
    return sign((const char *)sourceData, sourceDataSize, id[0] ? id : "Signature", hResult);
}

uint TS_XML_SetSigInfo(uint type, const unsigned char *idSignature, const unsigned char *labelOperation)
{
    read_id((const char *)idSignature, sig_id, sizeof sig_id);
    return 0;
}

uint TS_XML_SetSignaturePlace(const char *country, const char *city, const char *postCode)
{
    snprintf(place_country, sizeof place_country, "%s", country ? country : "");
    snprintf(place_city, sizeof place_city, "%s", city ? city : "");
    snprintf(place_postcode, sizeof place_postcode, "%s", postCode ? postCode : "");
    return 0;
}

uint TS_XML_SignWithPolicy(uint hSession, const unsigned char *dataIn, uint sizeDataIn, const char *policySignName, uint askLogin, uint *hResult)
{
    if (hSession != session) return fail("Session invalide.");
    return sign((const char *)dataIn, sizeDataIn, sig_id[0] ? sig_id : "Signature", hResult);
}

uint TS_XMLGetSignatureCount(const unsigned char *signedData, uint size, uint *count)
{
    const char *p = (const char *)signedData, *end = p + size;
    *count = 0;
    while (p < end && (p = memmem(p, end - p, SIG_OPEN, strlen(SIG_OPEN))) != NULL) { (*count)++; p++; }
    return 0;
}

uint TS_XMLGetSignatureID(const char *signedData, uint size, uint *hResult)
{
    const char *p = signedData, *end = signedData + size, *id;
    char value[128];
    *hResult = new_result();
    while (p < end && (p = memmem(p, end - p, SIG_OPEN, strlen(SIG_OPEN))) != NULL) {
        id = memmem(p, end - p, "Id=\"", 4);
        if (id == NULL) break;
        read_id(id + 4, value, sizeof value);
        add_item(*hResult, value, strlen(value));
        p = id;
    }
    return 0;
}

/* DN of the first signature of the element, when its checksum matches the element's content. */
uint TS_XMLExtractDN(uint hSession, uint hXml, uint pos, const char *id, const char *signedData, uint size, uint *hResult)
{
    const char *end = signedData + size, *sig, *start, *value, *name, *name_end;
    char dn[1024], expected[32];
    sig = memmem(signedData, size, SIG_OPEN, strlen(SIG_OPEN));
    if (sig == NULL) return fail("Aucune signature.");
    start = content_start(signedData, sig);
    value = memmem(sig, end - sig, "<dsig:SignatureValue>", 21);
    name = memmem(sig, end - sig, "<dsig:X509SubjectName>", 22);
    name_end = name ? memmem(name, end - name, "</dsig:X509SubjectName>", 23) : NULL;
    if (start == NULL || value == NULL || name_end == NULL || name_end - name - 22 >= (long)sizeof dn) return fail("Signature mal formée.");
    memcpy(dn, name + 22, name_end - name - 22);
    dn[name_end - name - 22] = 0;
    snprintf(expected, sizeof expected, "%016llx", fnv(start, sig - start, dn));
    if (strncmp(value + 21, expected, 16) != 0) return fail("La signature ne correspond pas au contenu signé.");
    *hResult = new_result();
    add_item(*hResult, dn, strlen(dn));
    return 0;
}

uint UnsignDocument(char *dn, uint *dnSize, char *sourceData, uint *sourceDataSize, const char *signedData, uint signedDataSize)
{
    return fail("Opération non disponible.");
}

uint TS_GetSignatureCertificateInfo(uint hSession, uint *infoCert)
{
    char value[32];
    if (hSession != session || session == 0) return fail("Session invalide.");
    card_value("CERTINFO", value, sizeof value);
    *infoCert = (uint)strtoul(value, NULL, 10);
    return 0;
}

static uint card_list(uint hSession, const char *key, uint *hResult)
{
    char value[4096];
    if (hSession != session || session == 0) return fail("Session invalide.");
    card_value(key, value, sizeof value);
    *hResult = new_result();
    add_item(*hResult, value, strlen(value));
    return 0;
}

uint TS_GetCertificatePolicies(uint hSession, const unsigned char *certificateType, uint *hResult) { return card_list(hSession, "POLICIES", hResult); }

uint TS_GetCertificateExtensions(uint hSession, const unsigned char *certificateType, uint *hResult) { return card_list(hSession, "EXTENSIONS", hResult); }

uint TS_GetDataOnToken(uint hSession, const char *label, uint *hResult)
{
    char file[1024], path[2048];
    const char *folder = getenv("TSHL_CARD"), *slash;
    FILE *f;
    unsigned char *data;
    long size;
    if (hSession != session || session == 0) return fail("Session invalide.");
    card_value(label, file, sizeof file);
    if (file[0] == 0) return fail("Objet introuvable sur la carte.");
    slash = strrchr(folder, '/');
    snprintf(path, sizeof path, "%.*s%s", slash ? (int)(slash - folder + 1) : 0, folder, file);
    if ((f = fopen(path, "rb")) == NULL) return fail("Objet illisible sur la carte.");
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    fseek(f, 0, SEEK_SET);
    data = malloc(size > 0 ? size : 1);
    size = (long)fread(data, 1, size, f);
    fclose(f);
    *hResult = new_result();
    add_item(*hResult, data, (uint)size);
    free(data);
    return 0;
}
