/* Stands in for the accounting package's ODBC driver (DSN BWODBC): its SQL dialect is turned into SQLite's and
   each statement is handed to Debian's SQLite3 ODBC driver, which this library is linked against and which
   answers every other ODBC call. Outside string literals and -- comments, ISNULL( becomes IFNULL( and a + with
   a string literal just before or after it becomes ||; nothing else changes. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef short SQLRETURN;
typedef int SQLINTEGER;
typedef unsigned char SQLCHAR;
typedef void *SQLHSTMT;
typedef SQLRETURN (*Statement)(SQLHSTMT, SQLCHAR *, SQLINTEGER);

#define SQL_NTS (-3)
#define SQL_ERROR (-1)

/* The n characters of sql in SQLite's dialect, as a new NUL-terminated text. */
static char *Rewrite(const char *sql, size_t n)
{
    char *out = malloc(2 * n + 1), *o = out, *literalEnd = NULL, *before;
    size_t i = 0, j;

    if (out == NULL)
    {
        return NULL;
    }
    while (i < n)
    {
        if (sql[i] == '\'' || sql[i] == '"')
        {
            /* A literal or quoted name is copied whole; '' inside a literal reads as two literals side by side. */
            for (j = i + 1; j < n && sql[j] != sql[i]; j++);
            j = j < n ? j + 1 : n;
            memcpy(o, sql + i, j - i);
            o += j - i;
            literalEnd = sql[i] == '\'' ? o : literalEnd;
            i = j;
        }
        else if (sql[i] == '-' && i + 1 < n && sql[i + 1] == '-')
        {
            for (j = i; j < n && sql[j] != '\n'; j++);
            memcpy(o, sql + i, j - i);
            o += j - i;
            i = j;
        }
        else if (sql[i] == '+')
        {
            for (before = o; before > out && isspace((unsigned char)before[-1]); before--);
            for (j = i + 1; j < n && isspace((unsigned char)sql[j]); j++);
            if (before == literalEnd || (j < n && sql[j] == '\''))
            {
                *o++ = '|';
                *o++ = '|';
            }
            else
            {
                *o++ = '+';
            }
            i++;
        }
        else if (n - i >= 6 && strncasecmp(sql + i, "ISNULL", 6) == 0
            && (i == 0 || !(isalnum((unsigned char)sql[i - 1]) || sql[i - 1] == '_')))
        {
            for (j = i + 6; j < n && isspace((unsigned char)sql[j]); j++);
            memcpy(o, j < n && sql[j] == '(' ? "IFNULL" : sql + i, 6);
            o += 6;
            i += 6;
        }
        else
        {
            *o++ = sql[i++];
        }
    }
    *o = '\0';
    return out;
}

/* Rewrites the statement and hands it to the SQLite3 driver's function of the same name. */
static SQLRETURN Forward(const char *name, SQLHSTMT statement, SQLCHAR *text, SQLINTEGER length)
{
    Statement next = (Statement)dlsym(RTLD_NEXT, name);
    char *sql;
    SQLRETURN result;

    if (next == NULL)
    {
        return SQL_ERROR;
    }
    if (text == NULL)
    {
        return next(statement, text, length);
    }
    sql = Rewrite((const char *)text, length == SQL_NTS ? strlen((const char *)text) : (size_t)length);
    if (sql == NULL)
    {
        return SQL_ERROR;
    }
    result = next(statement, (SQLCHAR *)sql, SQL_NTS);
    free(sql);
    return result;
}

SQLRETURN SQLExecDirect(SQLHSTMT statement, SQLCHAR *text, SQLINTEGER length)
{
    return Forward("SQLExecDirect", statement, text, length);
}

SQLRETURN SQLPrepare(SQLHSTMT statement, SQLCHAR *text, SQLINTEGER length)
{
    return Forward("SQLPrepare", statement, text, length);
}
