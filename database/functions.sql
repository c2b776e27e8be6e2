-- T-SQL built-ins that the code's statements use, as PostgreSQL functions, operators and casts, for the SQL Server
-- stand-in (stubs/SqlServer, see its CONVENTIONS.md). Loaded first, before schema.sql: it refers to no table.
CREATE SCHEMA IF NOT EXISTS dbo;
SET search_path = dbo, public;

-- bit columns are boolean: 1/0 compare with them and are stored into them (UPDATE ... SET Flag = 1, WHERE Flag = 0)
CREATE FUNCTION dbo.bool_eq_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE FUNCTION dbo.bool_ne_int(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
CREATE FUNCTION dbo.int_eq_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE FUNCTION dbo.int_ne_bool(integer, boolean) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE OPERATOR dbo.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbo.bool_eq_int, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR dbo.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = dbo.bool_ne_int, COMMUTATOR = <>, NEGATOR = =);
CREATE OPERATOR dbo.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = dbo.int_eq_bool, COMMUTATOR = =, NEGATOR = <>);
CREATE OPERATOR dbo.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = dbo.int_ne_bool, COMMUTATOR = <>, NEGATOR = =);
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype;
UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'boolean'::regtype AND casttarget = 'integer'::regtype;

-- + on strings; datetime + / - a number of days
CREATE OPERATOR dbo.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE FUNCTION dbo.ts_plus_days(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 + $2 * interval ''1 day''';
CREATE FUNCTION dbo.ts_minus_days(timestamp, integer) RETURNS timestamp LANGUAGE sql IMMUTABLE AS 'SELECT $1 - $2 * interval ''1 day''';
CREATE OPERATOR dbo.+ (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = dbo.ts_plus_days);
CREATE OPERATOR dbo.- (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = dbo.ts_minus_days);

CREATE FUNCTION dbo.isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE FUNCTION dbo.isnull(boolean, integer) RETURNS boolean LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2 <> 0)';
-- SUM as T-SQL's: an int sum is an int and a bigint sum a bigint (PostgreSQL's widens them to bigint and numeric)
CREATE FUNCTION dbo.tsum_small(integer, smallint) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT CASE WHEN $2 IS NULL THEN $1 ELSE coalesce($1, 0) + $2 END';
CREATE AGGREGATE dbo.tsum(smallint) (SFUNC = dbo.tsum_small, STYPE = integer);
CREATE AGGREGATE dbo.tsum(integer) (SFUNC = int4pl, STYPE = integer);
CREATE AGGREGATE dbo.tsum(bigint) (SFUNC = int8pl, STYPE = bigint);
CREATE AGGREGATE dbo.tsum(numeric) (SFUNC = numeric_add, STYPE = numeric);
CREATE AGGREGATE dbo.tsum(double precision) (SFUNC = float8pl, STYPE = double precision);
CREATE FUNCTION dbo.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT statement_timestamp()::timestamp';
CREATE FUNCTION dbo.getutcdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT statement_timestamp() AT TIME ZONE ''UTC''';
CREATE FUNCTION dbo.newid() RETURNS uuid LANGUAGE sql VOLATILE AS 'SELECT gen_random_uuid()';
CREATE FUNCTION dbo.len(text) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE FUNCTION dbo.charindex(text, text, integer DEFAULT 1) RETURNS integer LANGUAGE sql IMMUTABLE
  AS 'SELECT CASE WHEN position($1 IN substr($2, $3)) = 0 THEN 0 ELSE position($1 IN substr($2, $3)) + greatest($3, 1) - 1 END';
CREATE FUNCTION dbo.year(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(year FROM $1)::integer';
CREATE FUNCTION dbo.month(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(month FROM $1)::integer';
CREATE FUNCTION dbo.day(timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS 'SELECT extract(day FROM $1)::integer';

-- the T-SQL date part names (the stand-in passes DATEADD(day, ...) as dateadd('day', ...))
CREATE FUNCTION dbo.datepart_unit(text) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE lower($1)
    WHEN 'yy' THEN 'year' WHEN 'yyyy' THEN 'year' WHEN 'qq' THEN 'quarter' WHEN 'q' THEN 'quarter'
    WHEN 'mm' THEN 'month' WHEN 'm' THEN 'month' WHEN 'dy' THEN 'doy' WHEN 'y' THEN 'doy' WHEN 'dayofyear' THEN 'doy'
    WHEN 'dd' THEN 'day' WHEN 'd' THEN 'day' WHEN 'wk' THEN 'week' WHEN 'ww' THEN 'week' WHEN 'dw' THEN 'weekday'
    WHEN 'hh' THEN 'hour' WHEN 'mi' THEN 'minute' WHEN 'n' THEN 'minute' WHEN 'ss' THEN 'second' WHEN 's' THEN 'second'
    WHEN 'ms' THEN 'millisecond' ELSE lower($1) END $$;
CREATE FUNCTION dbo.dateadd(text, double precision, timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE dbo.datepart_unit($1)
    WHEN 'quarter' THEN $3 + trunc($2) * 3 * interval '1 month'
    WHEN 'doy' THEN $3 + trunc($2) * interval '1 day' WHEN 'weekday' THEN $3 + trunc($2) * interval '1 day'
    ELSE $3 + trunc($2) * ('1 ' || dbo.datepart_unit($1))::interval END $$;
CREATE FUNCTION dbo.datediff(text, timestamp, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT (CASE dbo.datepart_unit($1)
    WHEN 'year' THEN extract(year FROM $3) - extract(year FROM $2)
    WHEN 'quarter' THEN (extract(year FROM $3) - extract(year FROM $2)) * 4 + extract(quarter FROM $3) - extract(quarter FROM $2)
    WHEN 'month' THEN (extract(year FROM $3) - extract(year FROM $2)) * 12 + extract(month FROM $3) - extract(month FROM $2)
    WHEN 'week' THEN (($3::date - extract(dow FROM $3)::integer) - ($2::date - extract(dow FROM $2)::integer)) / 7
    WHEN 'hour' THEN (extract(epoch FROM date_trunc('hour', $3)) - extract(epoch FROM date_trunc('hour', $2))) / 3600
    WHEN 'minute' THEN (extract(epoch FROM date_trunc('minute', $3)) - extract(epoch FROM date_trunc('minute', $2))) / 60
    WHEN 'second' THEN extract(epoch FROM date_trunc('second', $3)) - extract(epoch FROM date_trunc('second', $2))
    WHEN 'millisecond' THEN (extract(epoch FROM date_trunc('milliseconds', $3)) - extract(epoch FROM date_trunc('milliseconds', $2))) * 1000
    ELSE $3::date - $2::date END)::integer $$;
CREATE FUNCTION dbo.datepart(text, timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE dbo.datepart_unit($1) WHEN 'weekday' THEN extract(dow FROM $2)::integer + 1
    WHEN 'millisecond' THEN (extract(milliseconds FROM $2)::integer % 1000)
    ELSE date_part(dbo.datepart_unit($1), $2)::integer END $$;

-- CONVERT(varchar, date, style): the stand-in passes CONVERT(type, x, style) as CAST(convert_style(x, style) AS type)
CREATE FUNCTION dbo.convert_style(timestamp, integer) RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT to_char($1, CASE $2 % 100
    WHEN 1 THEN 'MM/DD/YY' WHEN 2 THEN 'YY.MM.DD' WHEN 3 THEN 'DD/MM/YY' WHEN 4 THEN 'DD.MM.YY' WHEN 5 THEN 'DD-MM-YY'
    WHEN 8 THEN 'HH24:MI:SS' WHEN 12 THEN 'YYMMDD' WHEN 14 THEN 'HH24:MI:SS:MS' WHEN 20 THEN 'YYYY-MM-DD HH24:MI:SS'
    WHEN 21 THEN 'YYYY-MM-DD HH24:MI:SS.MS' WHEN 26 THEN 'YYYY-MM-DD"T"HH24:MI:SS.MS' ELSE 'Mon DD YYYY HH12:MIAM' END)
  || '' $$;
CREATE FUNCTION dbo.convert_style(anyelement, integer) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1::text';

-- @@IDENTITY and SCOPE_IDENTITY(): the last identity value this session gave, NULL before the first
CREATE FUNCTION dbo.scope_identity() RETURNS numeric(38,0) LANGUAGE plpgsql VOLATILE AS $$
BEGIN
  RETURN lastval();
EXCEPTION WHEN object_not_in_prerequisite_state THEN
  RETURN NULL;
END $$;

-- full-text predicates as plain matching: CONTAINS needs every word (a trailing * matches a prefix), FREETEXT any
CREATE FUNCTION dbo.contains(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
  SELECT coalesce(bool_and($1 ILIKE '%' || w || '%'), false)
  FROM regexp_split_to_table(regexp_replace($2, '["*()]', ' ', 'g'), '\s+') AS w
  WHERE w <> '' AND upper(w) NOT IN ('AND', 'OR', 'NOT', 'NEAR') $$;
CREATE FUNCTION dbo.freetext(text, text) RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
  SELECT coalesce(bool_or($1 ILIKE '%' || w || '%'), false)
  FROM regexp_split_to_table(regexp_replace($2, '["*()]', ' ', 'g'), '\s+') AS w WHERE w <> '' $$;

-- tinyint columns (read by the code as bytes, GetByte and byte-typed data objects) are this domain; the
-- stand-in answers them as tinyint.
CREATE DOMAIN dbo.tinyint AS smallint;
