/* Stand-in for the Microsoft Access ODBC driver, which no machine here has. unixODBC loads it under
   the name dbconn() uses; every ODBC call goes on to Debian's SQLite ODBC driver, and an SQLite
   database file stands for the .mdb. Only what differs between the two is changed here: DBQ=<file>
   becomes Database=<file>, a file that is missing or is not a database fails at connect with its
   reason, as with Access (the SQLite driver would create or accept it), and Access's + string
   joining outside quoted text becomes ||. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sql.h>

/* The connection whose file was refused, and why, until unixODBC has read the reason. */
static SQLHDBC refused;
static char reason[600];

static int isdatabase(const char *file)
{
    char head[16];
    FILE *f = fopen(file, "rb");
    int ok = f && fread(head, 1, sizeof head, f) == sizeof head && memcmp(head, "SQLite format 3", 16) == 0;
    if (f)
        fclose(f);
    return ok;
}

SQLRETURN SQL_API SQLDriverConnect(SQLHDBC hdbc, SQLHWND hwnd, SQLCHAR *in, SQLSMALLINT inlen, SQLCHAR *out,
                                   SQLSMALLINT outmax, SQLSMALLINT *outlen, SQLUSMALLINT completion)
{
    SQLRETURN (*real)(SQLHDBC, SQLHWND, SQLCHAR *, SQLSMALLINT, SQLCHAR *, SQLSMALLINT, SQLSMALLINT *, SQLUSMALLINT)
        = dlsym(RTLD_NEXT, "SQLDriverConnect");
    char *s = inlen == SQL_NTS ? strdup((char *)in) : strndup((char *)in, inlen);
    char *dbq = strcasestr(s, "DBQ="), *conv = malloc(strlen(s) + 6);
    SQLRETURN ret = SQL_ERROR;
    if (dbq) {
        char *file = strndup(dbq + 4, strcspn(dbq + 4, ";"));
        sprintf(conv, "%.*sDatabase=%s", (int)(dbq - s), s, dbq + 4);
        if (isdatabase(file))
            ret = real(hdbc, hwnd, (SQLCHAR *)conv, SQL_NTS, out, outmax, outlen, completion);
        else {
            refused = hdbc;
            snprintf(reason, sizeof reason, "[Access stand-in] not a database: %s", file);
        }
        free(file);
    }
    free(conv);
    free(s);
    return ret;
}

SQLRETURN SQL_API SQLExecDirect(SQLHSTMT hstmt, SQLCHAR *sql, SQLINTEGER len)
{
    SQLRETURN (*real)(SQLHSTMT, SQLCHAR *, SQLINTEGER) = dlsym(RTLD_NEXT, "SQLExecDirect");
    size_t n = len == SQL_NTS ? strlen((char *)sql) : (size_t)len, i, j = 0;
    char *s = malloc(2 * n + 1), quote = 0;
    SQLRETURN ret;
    for (i = 0; i < n; i++) {
        char c = sql[i];
        if (quote) {
            if (c == quote)
                quote = 0;
        }
        else if (c == '\'' || c == '"')
            quote = c;
        else if (c == '+') {
            s[j++] = '|';
            c = '|';
        }
        s[j++] = c;
    }
    s[j] = 0;
    ret = real(hstmt, (SQLCHAR *)s, SQL_NTS);
    free(s);
    return ret;
}

/* unixODBC reads this driver's errors through SQLError, one a call, until SQL_NO_DATA. */
SQLRETURN SQL_API SQLError(SQLHENV henv, SQLHDBC hdbc, SQLHSTMT hstmt, SQLCHAR *state, SQLINTEGER *native,
                           SQLCHAR *text, SQLSMALLINT textmax, SQLSMALLINT *textlen)
{
    SQLRETURN (*real)(SQLHENV, SQLHDBC, SQLHSTMT, SQLCHAR *, SQLINTEGER *, SQLCHAR *, SQLSMALLINT, SQLSMALLINT *)
        = dlsym(RTLD_NEXT, "SQLError");
    if (hdbc != refused || hstmt)
        return real(henv, hdbc, hstmt, state, native, text, textmax, textlen);
    if (!*reason) {
        refused = NULL;
        return SQL_NO_DATA;
    }
    strcpy((char *)state, "HY000");
    *native = 0;
    snprintf((char *)text, textmax, "%s", reason);
    *textlen = strlen(reason);
    *reason = 0;
    return SQL_SUCCESS;
}
