-- Stored functions behind the function imports of LANVOLIOEntities (LANVOLIOModel.ssdl names them and
-- their parameters). Paged listings take Mode "Data" (one page of rows) or "Count" (no rows), a 0-based
-- PageIndex, PageSize, SortBy (one of the listing's columns) and SortOrder ("ASC"/"DESC"), and hand
-- TotalRecordCount back with SetOutput, which the EF provider reads as the output parameter.
-- Values always reach the SQL as parameters; only a checked column name is put into ORDER BY.

-- Hands an output parameter's value to the EF provider, which reads it once the rows are read.
CREATE FUNCTION "SetOutput"(name text, value anyelement) RETURNS void
LANGUAGE sql AS $$ SELECT set_config('out.' || name, value::text, false) $$;

-- The ORDER BY of a paged listing: SortBy when it names one of the columns (in any case), else the default.
CREATE FUNCTION "OrderBy"(sort_by text, sort_order text, columns text[], default_column text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
  SELECT ' ORDER BY ' || format('%I %s', coalesce((SELECT c FROM unnest(columns) c WHERE lower(c) = lower(sort_by)), default_column),
                CASE WHEN upper(sort_order) = 'DESC' THEN 'DESC NULLS LAST' ELSE 'ASC NULLS FIRST' END)
$$;

-- The IDs in a comma-separated list such as "1,4,7"; empty items are skipped.
CREATE FUNCTION "SplitIDs"(list text) RETURNS SETOF bigint
LANGUAGE sql IMMUTABLE AS $$ SELECT trim(x)::bigint FROM unnest(string_to_array(list, ',')) x WHERE trim(x) <> '' $$;

-- Payors, with their operators and occupants, searched by ID or text.
CREATE FUNCTION "GetCustomerDetail"("Mode" citext, "SearchNumber" integer, "SearchText" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("ID" bigint, "IsBlacklisted" boolean, "PayorName" citext, "AlternateName" citext, "Address" citext, "Phone" citext, "OperatorList" citext, "OccupantList" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT * FROM (
      SELECT c."ID", c."IsBlacklisted",
             concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName")::citext AS "PayorName",
             nullif(concat_ws(' ', c."AlterFirstName", c."AlterLastName"), '')::citext AS "AlternateName",
             nullif(concat_ws(', ', nullif(c."BillAddress1", ''), nullif(c."BillCity", ''), s."Abbreviation", nullif(c."BillZip", '')), '')::citext AS "Address",
             coalesce(nullif(c."CellNumber", ''), c."HomeNumber")::citext AS "Phone",
             (SELECT string_agg(concat_ws(' ', o."FirstName", o."LastName"), ', ' ORDER BY o."ID") FROM "Operator" o
               WHERE o."CustomerID" = c."ID" AND NOT o."IsDeleted")::citext AS "OperatorList",
             (SELECT string_agg(concat_ws(' ', oc."FirstName", oc."LastName"), ', ' ORDER BY oc."ID") FROM "Occupant" oc
               JOIN "Operator" o ON o."ID" = oc."OperatorID" WHERE o."CustomerID" = c."ID" AND NOT o."IsDeleted" AND NOT oc."IsDelete")::citext AS "OccupantList",
             c."EmailAddress"
      FROM "Customer" c LEFT JOIN "State" s ON s."ID" = c."BillStateID"
      WHERE NOT c."IsDeleted") r
    WHERE ($1 > 0 AND r."ID" = $1) OR coalesce($2, '') = '' OR r."PayorName" LIKE '%' || $2 || '%'
       OR r."AlternateName" LIKE '%' || $2 || '%' OR r."Phone" LIKE '%' || $2 || '%' OR r."EmailAddress" LIKE '%' || $2 || '%'
       OR r."OperatorList" LIKE '%' || $2 || '%' OR r."OccupantList" LIKE '%' || $2 || '%' $q$;
  cols text := '"ID", "IsBlacklisted", "PayorName", "AlternateName", "Address", "Phone", "OperatorList", "OccupantList"';
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total USING "SearchNumber", "SearchText";
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT ' || cols || ' FROM (' || q || ') t'
      || "OrderBy"(CASE WHEN lower("SortBy") = 'operatorname' THEN 'OperatorList' ELSE "SortBy" END, "SortOrder",
                   ARRAY['ID', 'PayorName', 'AlternateName', 'Address', 'Phone', 'OperatorList', 'OccupantList'], 'ID')
      || ' LIMIT $3 OFFSET $3 * $4' USING "SearchNumber", "SearchText", "PageSize", "PageIndex";
  END IF;
END $f$;

-- Back-office users: all of them for a super admin, else those of the given parent locations.
CREATE FUNCTION "GetUsersDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "CustomerID" integer, "ParentLocationIDs" citext, "IsSuperAdmin" boolean, "SortBy" citext, "SortOrder" citext, "SearchText" citext)
RETURNS TABLE ("EmployeeID" integer, "FullName" citext, "LocationName" citext, "UserAccess" citext, "IsDefault" boolean, "MultiLocationName" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT * FROM (
      SELECT u."ID"::int AS "EmployeeID", concat_ws(' ', u."FirstName", u."LastName")::citext AS "FullName",
             l."LocationName", a."UserAccessLevelText" AS "UserAccess", u."IsDefault",
             (SELECT string_agg(rl."LocationName", ', ' ORDER BY rl."LocationName") FROM "UserRentalSiteAssignment" ra
               JOIN "Location" rl ON rl."ID" = ra."RentalSiteLocationID" WHERE ra."UserID" = u."ID")::citext AS "MultiLocationName",
             u."EmailAddress", u."ParentLocationID"
      FROM "User" u JOIN "UserAccessLevel" a ON a."ID" = u."UserAccessLevelID" LEFT JOIN "Location" l ON l."ID" = u."ParentLocationID"
      WHERE NOT u."IsDeleted") r
    WHERE ($3 OR r."ParentLocationID" IN (SELECT "SplitIDs"($4)))
      AND (($1 > 0 AND r."EmployeeID" = $1) OR ($1 <= 0 AND (coalesce($2, '') = '' OR r."FullName" LIKE '%' || $2 || '%'
           OR r."EmailAddress" LIKE '%' || $2 || '%' OR r."UserAccess" LIKE '%' || $2 || '%' OR r."LocationName" LIKE '%' || $2 || '%'))) $q$;
  cols text := '"EmployeeID", "FullName", "LocationName", "UserAccess", "IsDefault", "MultiLocationName"';
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total USING "CustomerID", "SearchText", coalesce("IsSuperAdmin", false), "ParentLocationIDs";
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT ' || cols || ' FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['EmployeeID', 'FullName', 'LocationName', 'UserAccess'], 'EmployeeID')
      || ' LIMIT $5 OFFSET $5 * $6' USING "CustomerID", "SearchText", coalesce("IsSuperAdmin", false), "ParentLocationIDs", "PageSize", "PageIndex";
  END IF;
END $f$;
