/* Stands in for the accounting package's ODBC driver (DSN BWODBC): its SQL dialect is turned into SQLite's and
   each statement is handed to Debian's SQLite3 ODBC driver, which this library is linked against and which
   answers every other ODBC call. Outside string literals and -- comments, ISNULL( becomes IFNULL( and a + with
   a string literal just before or after it becomes ||. A column that the outer select list writes as
   CAST(... AS bit) is described as SQL_BIT, since SQLite has no bit type; nothing else changes. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef short SQLRETURN;
typedef short SQLSMALLINT;
typedef unsigned short SQLUSMALLINT;
typedef int SQLINTEGER;
typedef long SQLLEN;
typedef unsigned char SQLCHAR;
typedef void *SQLPOINTER;
typedef void *SQLHSTMT;
typedef SQLRETURN (*Statement)(SQLHSTMT, SQLCHAR *, SQLINTEGER);
typedef SQLRETURN (*ColumnAttribute)(SQLHSTMT, SQLUSMALLINT, SQLUSMALLINT, SQLPOINTER, SQLSMALLINT, SQLSMALLINT *, SQLLEN *);

#define SQL_NTS (-3)
#define SQL_ERROR (-1)
#define SQL_BIT (-7)
#define SQL_DESC_CONCISE_TYPE 2
#define RECENT 16

/* The statements most recently prepared or run, each with its outer select list's CAST(... AS bit) columns:
   bit n - 1 stands for column n, so only the first 64 columns are seen. */
static struct
{
    SQLHSTMT statement;
    unsigned long long bitColumns;
} recent[RECENT];

/* Past the literal, quoted name or -- comment that starts at sql[i] (i < n), or i when none starts there; '' inside
   a literal reads as two literals side by side. */
static size_t Skip(const char *sql, size_t n, size_t i)
{
    size_t j = i + 1;

    if (sql[i] == '\'' || sql[i] == '"')
    {
        for (; j < n && sql[j] != sql[i]; j++);
        return j < n ? j + 1 : n;
    }
    if (sql[i] == '-' && j < n && sql[j] == '-')
    {
        for (; j < n && sql[j] != '\n'; j++);
        return j;
    }
    return i;
}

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
        j = Skip(sql, n, i);
        if (j != i)
        {
            /* A literal, quoted name or comment is copied whole. */
            memcpy(o, sql + i, j - i);
            o += j - i;
            literalEnd = sql[i] == '\'' ? o : literalEnd;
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

/* Whether the n characters of sql go on with (... AS bit) at i, just after a CAST: the last word before its closing
   parenthesis is bit. */
static int IsBitCast(const char *sql, size_t n, size_t i)
{
    size_t j, depth = 0;

    for (; i < n && isspace((unsigned char)sql[i]); i++);
    if (i == n || sql[i] != '(')
    {
        return 0;
    }
    do
    {
        j = Skip(sql, n, i);
        if (j == i)
        {
            depth += sql[i] == '(';
            depth -= sql[i] == ')';
            j = i + 1;
        }
        i = j;
    } while (depth > 0 && i < n);
    for (i--; i > 0 && isspace((unsigned char)sql[i - 1]); i--);
    return depth == 0 && i >= 4 && strncasecmp(sql + i - 3, "bit", 3) == 0 && isspace((unsigned char)sql[i - 4]);
}

/* The columns of sql's outer select list that begin with CAST(... AS bit), as bit n - 1 for column n. Columns
   are counted by the commas outside parentheses, literals and comments, up to the first FROM outside parentheses. */
static unsigned long long BitColumns(const char *sql)
{
    unsigned long long columns = 0;
    size_t n = strlen(sql), i = 0, j, column = 0, depth = 0;
    int start = 0;

    while (i < n)
    {
        j = Skip(sql, n, i);
        if (j != i)
        {
            /* A comment keeps the start of a column; a literal is its first value. */
            start = start && sql[i] == '-';
            i = j;
        }
        else if (isalpha((unsigned char)sql[i]) || sql[i] == '_')
        {
            for (j = i; isalnum((unsigned char)sql[j]) || sql[j] == '_'; j++);
            if (depth == 0 && j - i == 4 && strncasecmp(sql + i, "FROM", 4) == 0)
            {
                break;
            }
            if (start && column < 64 && j - i == 4 && strncasecmp(sql + i, "CAST", 4) == 0 && IsBitCast(sql, n, j))
            {
                columns |= 1ULL << column;
            }
            start = depth == 0 && j - i == 6 && strncasecmp(sql + i, "SELECT", 6) == 0;
            i = j;
        }
        else
        {
            depth += sql[i] == '(';
            depth -= sql[i] == ')' && depth > 0;
            column += sql[i] == ',' && depth == 0;
            start = (sql[i] == ',' && depth == 0) || (start && isspace((unsigned char)sql[i]));
            i++;
        }
    }
    return columns;
}

/* Records the bit columns of the statement's text, in its own entry or in place of the oldest one. */
static void Remember(SQLHSTMT statement, const char *sql)
{
    static int oldest;
    int k;

    for (k = 0; k < RECENT && recent[k].statement != statement; k++);
    if (k == RECENT)
    {
        k = oldest;
        oldest = (oldest + 1) % RECENT;
    }
    recent[k].statement = statement;
    recent[k].bitColumns = BitColumns(sql);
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
    Remember(statement, sql);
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

/* Hands the call to the SQLite3 driver; a column's type is SQL_BIT where the statement's text cast it to bit. */
SQLRETURN SQLColAttribute(SQLHSTMT statement, SQLUSMALLINT column, SQLUSMALLINT field, SQLPOINTER text,
    SQLSMALLINT size, SQLSMALLINT *length, SQLLEN *number)
{
    ColumnAttribute next = (ColumnAttribute)dlsym(RTLD_NEXT, "SQLColAttribute");
    SQLRETURN result;
    int k;

    if (next == NULL)
    {
        return SQL_ERROR;
    }
    result = next(statement, column, field, text, size, length, number);
    if ((result == 0 || result == 1) && field == SQL_DESC_CONCISE_TYPE && number != NULL && column >= 1 && column <= 64)
    {
        for (k = 0; k < RECENT; k++)
        {
            if (recent[k].statement == statement && (recent[k].bitColumns >> (column - 1) & 1))
            {
                *number = SQL_BIT;
            }
        }
    }
    return result;
}
