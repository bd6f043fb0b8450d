-- Locations and pick-up: the stored functions behind the function imports of the destination,
-- location category, location restriction and pick-up instruction pages (conventions in 02-functions.sql).

-- Destinations, with their type and category.
DROP FUNCTION IF EXISTS "GetLocationDetail"(citext, integer, integer, citext, citext);
CREATE FUNCTION "GetLocationDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("ID" integer, "LocationName" citext, "LocationTypeID" integer, "LocationTypeName" citext, "CategoryName" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT l."ID", l."LocationName", l."LocationTypeID", t."LocationTypeName", c."CategoryName"
    FROM "Location" l JOIN "LocationType" t ON t."ID" = l."LocationTypeID"
    LEFT JOIN "LocationCategory" c ON c."ID" = l."LocationCategoryID"
    WHERE NOT l."IsDeleted" $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total;
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT * FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ID', 'LocationName', 'LocationTypeName', 'CategoryName'], 'LocationName')
      || ' LIMIT $1 OFFSET $1 * $2' USING "PageSize", "PageIndex";
  END IF;
END $f$;

-- Location categories.
DROP FUNCTION IF EXISTS "GetLocationCategoryDetail"(citext, integer, integer, citext, citext);
CREATE FUNCTION "GetLocationCategoryDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("ID" integer, "CategoryName" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$ SELECT c."ID", c."CategoryName" FROM "LocationCategory" c WHERE NOT c."IsDeleted" $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total;
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT * FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ID', 'CategoryName'], 'CategoryName')
      || ' LIMIT $1 OFFSET $1 * $2' USING "PageSize", "PageIndex";
  END IF;
END $f$;

-- The rental sites under a parent location (for a non super admin only those assigned to the user),
-- each telling whether the device type, accessory type or billing profile is restricted to it, and
-- for a device type its training video mapping there.
DROP FUNCTION IF EXISTS "GetLocationRestriction"(integer, citext, integer, boolean, bigint);
CREATE FUNCTION "GetLocationRestriction"("ParentLocationID" integer, "RestrictedType" citext, "RestrictedFor" integer, "IsSuperAdmin" boolean, "UserID" bigint)
RETURNS TABLE ("LocationName" citext, "RentalSiteLocationID" integer, "DMID" bigint, "VideoID" bigint, "checkLocationRestiction" boolean)
LANGUAGE sql AS $f$
  SELECT l."LocationName", l."ID",
         (SELECT m."DMID" FROM "DeviceVideoMapping" m WHERE $2 = 'device' AND m."DeviceID" = $3 AND m."LocationID" = l."ID" ORDER BY m."DMID" LIMIT 1),
         (SELECT m."VideoID" FROM "DeviceVideoMapping" m WHERE $2 = 'device' AND m."DeviceID" = $3 AND m."LocationID" = l."ID" ORDER BY m."DMID" LIMIT 1),
         EXISTS (SELECT 1 FROM "LocationRestriction" r WHERE r."LocationID" = l."ID" AND r."RestrictedType" = $2 AND r."RestrictedFor" = $3)
  FROM "LocationConfiguration" lc JOIN "Location" l ON l."ID" = lc."RentalSiteLocationID"
  WHERE lc."ParentLocationID" = $1 AND NOT l."IsDeleted"
    AND (coalesce($4, false) OR l."ID" IN (SELECT a."RentalSiteLocationID" FROM "UserRentalSiteAssignment" a WHERE a."UserID" = $5))
  ORDER BY l."LocationName"
$f$;

-- The rental sites that no parent location holds, as GetLocationRestriction gives them.
DROP FUNCTION IF EXISTS "GetRestrictedAnonymousLocation"(citext, integer);
CREATE FUNCTION "GetRestrictedAnonymousLocation"("RestrictedType" citext, "RestrictedFor" integer)
RETURNS TABLE ("LocationName" citext, "RentalSiteLocationID" integer, "DMID" bigint, "VideoID" bigint, "checkLocationRestiction" boolean, "LocationPriceDescription" citext)
LANGUAGE sql AS $f$
  SELECT l."LocationName", l."ID",
         (SELECT m."DMID" FROM "DeviceVideoMapping" m WHERE $1 = 'device' AND m."DeviceID" = $2 AND m."LocationID" = l."ID" ORDER BY m."DMID" LIMIT 1),
         (SELECT m."VideoID" FROM "DeviceVideoMapping" m WHERE $1 = 'device' AND m."DeviceID" = $2 AND m."LocationID" = l."ID" ORDER BY m."DMID" LIMIT 1),
         r."ID" IS NOT NULL, coalesce(r."LocationPriceDescription", '')::citext
  FROM "Location" l
  LEFT JOIN LATERAL (SELECT * FROM "LocationRestriction" x WHERE x."LocationID" = l."ID" AND x."RestrictedType" = $1 AND x."RestrictedFor" = $2 ORDER BY x."ID" LIMIT 1) r ON true
  WHERE l."LocationTypeID" = 1 AND NOT l."IsDeleted"
    AND NOT EXISTS (SELECT 1 FROM "LocationConfiguration" lc WHERE lc."RentalSiteLocationID" = l."ID")
  ORDER BY l."LocationName"
$f$;

-- Restricts an item to the added locations (comma lists of location IDs), each new one last in its
-- location's display sequence, and lifts it from the removed ones.
DROP FUNCTION IF EXISTS "LocationRestrictionInsertNDelete"(citext, integer, citext, citext, boolean, bigint);
CREATE FUNCTION "LocationRestrictionInsertNDelete"("RestrictedType" citext, "RestrictedFor" integer, "AddedLocation" citext, "RemovedLocation" citext, "IsSuperAdmin" boolean, "UserID" bigint)
RETURNS void
LANGUAGE sql AS $f$
  DELETE FROM "LocationRestriction"
  WHERE "RestrictedType" = $1 AND "RestrictedFor" = $2 AND "LocationID" IN (SELECT "SplitIDs"($4));

  INSERT INTO "LocationRestriction" ("RestrictedFor", "LocationID", "RestrictedType", "DisplaySequence")
  SELECT $2, a.id, $1, coalesce((SELECT max(r."DisplaySequence") FROM "LocationRestriction" r WHERE r."LocationID" = a.id AND r."RestrictedType" = $1), 0) + 1
  FROM (SELECT DISTINCT "SplitIDs"($3)::integer AS id) a
  WHERE NOT EXISTS (SELECT 1 FROM "LocationRestriction" r WHERE r."LocationID" = a.id AND r."RestrictedType" = $1 AND r."RestrictedFor" = $2);
$f$;

-- Pick-up instructions, with their destination and device type.
DROP FUNCTION IF EXISTS "GetPickupInstructionDetail"(citext, integer, integer, citext, citext);
CREATE FUNCTION "GetPickupInstructionDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("ID" integer, "LocationID" integer, "DeviceTypeID" integer, "LocationName" citext, "DeviceTypeName" citext, "PickupInstructionContent" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT p."ID", p."LocationID", p."DeviceTypeID", l."LocationName", d."DeviceTypeName", p."PickupInstructionContent"
    FROM "PickupInstruction" p JOIN "Location" l ON l."ID" = p."LocationID" JOIN "DeviceType" d ON d."ID" = p."DeviceTypeID"
    WHERE NOT coalesce(p."IsDeleted", false) $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total;
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT * FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ID', 'LocationName', 'DeviceTypeName'], 'LocationName')
      || ' LIMIT $1 OFFSET $1 * $2' USING "PageSize", "PageIndex";
  END IF;
END $f$;

-- The pick-up instruction of a destination, pick-up location and device type, with their names.
DROP FUNCTION IF EXISTS "GetPickupInstructionData"(integer, integer, integer);
CREATE FUNCTION "GetPickupInstructionData"("LocationID" integer, "PickupLocationID" integer, "DeviceTypeID" integer)
RETURNS TABLE ("PickupInstructionID" integer, "DeviceTypeID" integer, "DeviceTypeName" citext, "DeviceTypeShortName" citext, "LocationID" integer,
               "LocationName" citext, "PickuplocationID" integer, "CustomerPickupLocationName" citext, "PickupInstructionContent" citext)
LANGUAGE sql AS $f$
  SELECT p."ID", d."ID", d."DeviceTypeName", d."DeviceTypeShortName", l."ID", l."LocationName", p."PickuplocationID",
         c."CustomerPickupLocationName", p."PickupInstructionContent"
  FROM "PickupInstruction" p JOIN "DeviceType" d ON d."ID" = p."DeviceTypeID" JOIN "Location" l ON l."ID" = p."LocationID"
  JOIN "CustomerPickupLocation" c ON c."ID" = p."PickuplocationID"
  WHERE p."LocationID" = $1 AND p."PickuplocationID" = $2 AND p."DeviceTypeID" = $3 AND NOT coalesce(p."IsDeleted", false)
  ORDER BY p."ID" LIMIT 1
$f$;

-- The device types offered at the destination (its device restrictions), each with its configuration
-- row when it can be picked up at the pick-up location there.
DROP FUNCTION IF EXISTS "GetDevicePickupLocationConfigurationData"(integer, integer);
CREATE FUNCTION "GetDevicePickupLocationConfigurationData"("DestinationLocationID" integer, "CustomerPickupLocationID" integer)
RETURNS TABLE ("DeviceTypeID" integer, "DeviceTypeName" citext, "DeviceTypeShortName" citext, "PickupLocationConfigurationID" bigint,
               "DestinationLocationID" integer, "CustomerPickupLocationID" bigint)
LANGUAGE sql AS $f$
  SELECT d."ID", d."DeviceTypeName", d."DeviceTypeShortName", p."ID", p."DestinationLocationID", p."CustomerPickupLocationID"
  FROM "LocationRestriction" r JOIN "DeviceType" d ON d."ID" = r."RestrictedFor"
  LEFT JOIN "PickupLocationConfiguration" p ON p."DeviceTypeID" = d."ID" AND p."DestinationLocationID" = $1 AND p."CustomerPickupLocationID" = $2
  WHERE r."LocationID" = $1 AND r."RestrictedType" = 'device' AND NOT d."IsDeleted"
  ORDER BY r."DisplaySequence", d."DeviceTypeName"
$f$;

-- Sets the device types (a comma list of IDs) that can be picked up at the pick-up location of the
-- destination.
DROP FUNCTION IF EXISTS "SetPickupLocationConfiguration"(integer, integer, citext);
CREATE FUNCTION "SetPickupLocationConfiguration"("DestinationLocationID" integer, "CustomerPickupLocationID" integer, "DeviceTypeIDList" citext)
RETURNS void
LANGUAGE sql AS $f$
  DELETE FROM "PickupLocationConfiguration"
  WHERE "DestinationLocationID" = $1 AND "CustomerPickupLocationID" = $2 AND "DeviceTypeID" NOT IN (SELECT "SplitIDs"($3));

  INSERT INTO "PickupLocationConfiguration" ("DeviceTypeID", "DestinationLocationID", "CustomerPickupLocationID")
  SELECT DISTINCT s::integer, $1, $2 FROM "SplitIDs"($3) s
  WHERE NOT EXISTS (SELECT 1 FROM "PickupLocationConfiguration" p WHERE p."DestinationLocationID" = $1 AND p."CustomerPickupLocationID" = $2 AND p."DeviceTypeID" = s);
$f$;
