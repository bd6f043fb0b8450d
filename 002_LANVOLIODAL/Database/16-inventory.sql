-- Inventory and device types: the stored functions behind their function imports, and the lookup rows
-- their pages need (equipment colours, device properties). Re-runnable.

-- Colours an inventory item can have.
INSERT INTO "EquipmentColor" ("EquipmentColorName")
SELECT c FROM unnest(ARRAY['Black', 'Blue', 'Grey', 'Red', 'Silver']) c
WHERE NOT EXISTS (SELECT 1 FROM "EquipmentColor" e WHERE e."EquipmentColorName" = c);

-- Properties a device type can have; an order item picks one option of each. AddDeviceType takes 3 for the chair pad.
INSERT INTO "DeviceProperty" ("ID", "DevicePropertyName")
SELECT p.id, p.name FROM (VALUES (1, 'Joystick Position'), (2, 'Wheelchair Size'), (3, 'Chair Pad'), (4, 'Hand Controller')) p (id, name)
WHERE NOT EXISTS (SELECT 1 FROM "DeviceProperty" d WHERE d."ID" = p.id);
DO $$ BEGIN PERFORM setval(pg_get_serial_sequence('"DeviceProperty"', 'ID'), (SELECT max("ID") FROM "DeviceProperty")); END $$;

-- Inventory items (devices and accessories) of the given locations (all for a super admin), searched by text.
DROP FUNCTION IF EXISTS "GetInventoryDetail"(citext, integer, integer, citext, citext, citext, boolean, citext);
CREATE FUNCTION "GetInventoryDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext, "SearchText" citext, "IsSuperAdmin" boolean, "LocationIDs" citext)
RETURNS TABLE ("ID" integer, "ItemName" citext, "MakeOfItem" citext, "ModelOfItem" citext, "EquipmentType" citext, "Location" citext, "AccessoryType" citext, "EMVID" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT * FROM (
      SELECT i."ID", i."ItemName", i."MakeOfItem", i."ModelOfItem",
             (CASE WHEN i."EquipmentType" THEN 'Device' ELSE 'Accessory' END)::citext AS "EquipmentType",
             l."LocationName" AS "Location", coalesce(d."DeviceTypeName", a."AccessoryTypeName") AS "AccessoryType", i."EMVID",
             i."SerialNumber", i."LocationID"
      FROM "Inventory" i JOIN "Location" l ON l."ID" = i."LocationID"
      LEFT JOIN "DeviceType" d ON d."ID" = i."DeviceTypeID" LEFT JOIN "AccessoryType" a ON a."ID" = i."AccessoryTypeID"
      WHERE NOT i."IsDeleted") r
    WHERE (r."LocationID" IN (SELECT "SplitIDs"($2))
           OR r."LocationID" IN (SELECT lc."RentalSiteLocationID" FROM "LocationConfiguration" lc WHERE lc."ParentLocationID" IN (SELECT "SplitIDs"($2))))
      AND (coalesce($3, '') = '' OR r."ItemName" LIKE '%' || $3 || '%' OR r."MakeOfItem" LIKE '%' || $3 || '%'
           OR r."ModelOfItem" LIKE '%' || $3 || '%' OR r."EquipmentType" LIKE '%' || $3 || '%' OR r."Location" LIKE '%' || $3 || '%'
           OR r."AccessoryType" LIKE '%' || $3 || '%' OR r."EMVID" LIKE '%' || $3 || '%' OR r."SerialNumber" LIKE '%' || $3 || '%') $q$;
  cols text := '"ID", "ItemName", "MakeOfItem", "ModelOfItem", "EquipmentType", "Location", "AccessoryType", "EMVID"';
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total USING coalesce("IsSuperAdmin", false), "LocationIDs", "SearchText";
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT ' || cols || ' FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ItemName', 'MakeOfItem', 'ModelOfItem', 'EquipmentType', 'Location', 'AccessoryType', 'EMVID'], 'ItemName')
      || ' LIMIT $4 OFFSET $4 * $5' USING coalesce("IsSuperAdmin", false), "LocationIDs", "SearchText", "PageSize", "PageIndex";
  END IF;
END $f$;

-- One inventory item with its device type; the item's own image and descriptions, else its device type's.
DROP FUNCTION IF EXISTS "GetInventoryDetailByInventoryID"(integer);
CREATE FUNCTION "GetInventoryDetailByInventoryID"("InventoryID" integer)
RETURNS TABLE ("ID" integer, "ItemName" citext, "ModelOfItem" citext, "ItemImagePath" citext, "ItemShortDescription" citext,
               "ItemFullDescription" citext, "DeviceTypeID" integer, "DeviceTypeName" citext)
LANGUAGE sql STABLE AS $f$
  SELECT i."ID", i."ItemName", i."ModelOfItem", coalesce(i."ItemImagePath", d."ItemImagePath"),
         coalesce(i."ItemShortDescription", d."ItemShortDescription"), coalesce(i."ItemFullDescription", d."ItemFullDescription"),
         i."DeviceTypeID", d."DeviceTypeName"
  FROM "Inventory" i LEFT JOIN "DeviceType" d ON d."ID" = i."DeviceTypeID"
  WHERE i."ID" = $1 AND NOT i."IsDeleted"
$f$;

-- The notes of an inventory item for its maintenance and note record, newest first, with who wrote them.
DROP FUNCTION IF EXISTS "rptInventoryNoteRecord"(integer);
CREATE FUNCTION "rptInventoryNoteRecord"("InventoryID" integer)
RETURNS TABLE ("ID" bigint, "NoteText" citext, "CreatedDate" timestamp, "CreatedByName" citext)
LANGUAGE sql STABLE AS $f$
  SELECT n."ID", n."NoteText", n."CreatedDate", nullif(concat_ws(' ', u."FirstName", u."LastName"), '')::citext
  FROM "InventoryNote" n LEFT JOIN "User" u ON u."ID" = n."CreatedBy"
  WHERE n."InventoryID" = $1
  ORDER BY n."CreatedDate" DESC, n."ID" DESC
$f$;

-- Accessories of a location that can be a device's default accessory: active ones that are not already
-- the default accessory of another device than the given one.
DROP FUNCTION IF EXISTS "GetAccessibleDefaultDeviceAccessory"(integer, integer);
CREATE FUNCTION "GetAccessibleDefaultDeviceAccessory"("LocationID" integer, "InventoryID" integer)
RETURNS TABLE ("ID" integer, "AccessoryItemName" citext)
LANGUAGE sql STABLE AS $f$
  SELECT a."ID", concat_ws(' - ', a."ItemName", t."AccessoryTypeName")::citext
  FROM "Inventory" a LEFT JOIN "AccessoryType" t ON t."ID" = a."AccessoryTypeID"
  WHERE a."LocationID" = $1 AND NOT a."EquipmentType" AND a."IsActive" AND NOT a."IsDeleted"
    AND NOT EXISTS (SELECT 1 FROM "Inventory" d WHERE d."DefaultDeviceAccessoryID" = a."ID" AND d."ID" <> coalesce($2, 0) AND NOT d."IsDeleted")
  ORDER BY a."ItemName", a."ID"
$f$;

-- The device styles (models) in inventory, each with the first item of that style.
DROP FUNCTION IF EXISTS "GetAllUniqDeviceInventoryList"();
CREATE FUNCTION "GetAllUniqDeviceInventoryList"()
RETURNS TABLE ("ModelOfItem" citext, "InventoryID" integer)
LANGUAGE sql STABLE AS $f$
  SELECT i."ModelOfItem", min(i."ID") FROM "Inventory" i
  WHERE i."EquipmentType" AND NOT i."IsDeleted"
  GROUP BY i."ModelOfItem" ORDER BY i."ModelOfItem"
$f$;

-- The devices under parent locations ("0": all parent locations, else a comma list of IDs) for a device type
-- (0: all) and style (empty: all), each with its state in the arrival-departure window and the order that
-- holds it: Inactive, Rented (issued, not returned), Reserved (booked, not issued) or Available; then the
-- order items booked for the window that have no device yet, as Reserved rows without one.
DROP FUNCTION IF EXISTS "RealTimeInventoryRows"(integer, text, text, timestamp, timestamp);
CREATE FUNCTION "RealTimeInventoryRows"(device_type_id integer, parent_location_ids text, style_name text, arrival timestamp, departure timestamp)
RETURNS TABLE (parent_location_id integer, is_device boolean, equip_type citext, emvid citext, style citext, status text, order_id bigint,
               is_company_order boolean, is_online_ordered boolean, arrival_date timestamp, departure_date timestamp, rental_location citext)
LANGUAGE sql STABLE AS $f$
  WITH parents AS (
    SELECT DISTINCT lc."ParentLocationID" AS id, lc."RentalSiteLocationID" AS site FROM "LocationConfiguration" lc
    JOIN "Location" p ON p."ID" = lc."ParentLocationID" AND NOT p."IsDeleted"
    WHERE trim($2) = '0' OR lc."ParentLocationID" IN (SELECT "SplitIDs"($2))),
  booked AS (
    SELECT od."ID", od."DeviceInventoryID", od."DeviceTypeID", od."StyleName", od."Issued", od."ArrivalDate", od."DepartureDate",
           o."ID" AS order_id, coalesce(o."IsCompanyOrder", false) AS is_company, coalesce(o."IsOnlineOrdered", false) AS is_online, o."PickupLocationID"
    FROM "EquipmentOrderDetail" od JOIN "EquipmentOrder" o ON o."ID" = od."EquipmentOrderID"
    WHERE NOT od."IsDeleted" AND NOT o."IsDeleted" AND NOT od."Returned" AND od."ArrivalDate" < $5 AND od."DepartureDate" > $4)
  SELECT p.id, true, d."DeviceTypeName", i."EMVID", i."ModelOfItem",
         CASE WHEN NOT i."IsActive" THEN 'Inactive' WHEN b."ID" IS NULL THEN 'Available' WHEN b."Issued" THEN 'Rented' ELSE 'Reserved' END,
         b.order_id, b.is_company, b.is_online, b."ArrivalDate", b."DepartureDate", l."LocationName"
  FROM "Inventory" i JOIN parents p ON p.site = i."LocationID" JOIN "Location" l ON l."ID" = i."LocationID"
  JOIN "DeviceType" d ON d."ID" = i."DeviceTypeID"
  LEFT JOIN LATERAL (SELECT * FROM booked WHERE booked."DeviceInventoryID" = i."ID" ORDER BY booked."Issued" DESC, booked."ArrivalDate" LIMIT 1) b ON i."IsActive"
  WHERE i."EquipmentType" AND NOT i."IsDeleted" AND ($1 = 0 OR i."DeviceTypeID" = $1) AND (coalesce(trim($3), '') = '' OR i."ModelOfItem" = $3::citext)
  UNION ALL
  SELECT p.id, false, d."DeviceTypeName", NULL, b."StyleName", 'Reserved', b.order_id, b.is_company, b.is_online, b."ArrivalDate", b."DepartureDate", l."LocationName"
  FROM booked b JOIN parents p ON p.site = b."PickupLocationID" JOIN "Location" l ON l."ID" = b."PickupLocationID"
  JOIN "DeviceType" d ON d."ID" = b."DeviceTypeID"
  WHERE b."DeviceInventoryID" IS NULL AND NOT b."Issued" AND ($1 = 0 OR b."DeviceTypeID" = $1) AND (coalesce(trim($3), '') = '' OR b."StyleName" = $3::citext)
$f$;

-- Available inventory per parent location for an arrival-departure window: devices, rented, reserved,
-- inactive, and what is left.
DROP FUNCTION IF EXISTS "RealTimeAvailableInventory"(integer, citext, citext, timestamp, timestamp);
CREATE FUNCTION "RealTimeAvailableInventory"("DeviceTypeID" integer, "ParentLocationID" citext, "StyleName" citext, "ArrivalDate" timestamp, "DepartureDate" timestamp)
RETURNS TABLE ("ParentLocationID" integer, "ParentLocationName" citext, "TotalEquipment" integer, "Rented" integer, "Reserved" integer, "InActive" integer, "Available" integer)
LANGUAGE sql STABLE AS $f$
  SELECT c.id, l."LocationName", c.total, c.rented, c.reserved, c.inactive, c.total - c.rented - c.reserved - c.inactive
  FROM (SELECT r.parent_location_id AS id, count(*) FILTER (WHERE r.is_device)::int AS total, count(*) FILTER (WHERE r.status = 'Rented')::int AS rented,
               count(*) FILTER (WHERE r.status = 'Reserved')::int AS reserved, count(*) FILTER (WHERE r.status = 'Inactive')::int AS inactive
        FROM "RealTimeInventoryRows"(coalesce($1, 0), coalesce($2, ''), $3, $4, $5) r GROUP BY r.parent_location_id) c
  JOIN "Location" l ON l."ID" = c.id
  ORDER BY l."LocationName"
$f$;

-- The devices or order items behind one number of RealTimeAvailableInventory: FilterType names the number
-- (Total, Rented, Reserved, InActive, Available). Dates are text the page parses back.
-- (The sorting is done here, as the model's function names some parameters as its columns, which PL/pgSQL refuses.)
DROP FUNCTION IF EXISTS "RealTimeInventoryDetailRows"(integer, integer, text, timestamp, timestamp, text, text, text);
CREATE FUNCTION "RealTimeInventoryDetailRows"(device_type_id integer, parent_location_id integer, style_name text, arrival timestamp, departure timestamp, filter_type text, sort_by text, sort_order text)
RETURNS TABLE ("EquipType" citext, "EMVID" citext, "StyleName" citext, "Status" citext, "IsCompanyOrder" citext, "RentalLocation" citext, "OrderID" citext,
               "ArrivalDate" citext, "DepartureDate" citext, "IsOnlineOrdered" citext, "FormatedOrderID" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT r.equip_type AS "EquipType", coalesce(r.emvid, '') AS "EMVID", r.style AS "StyleName", r.status AS "Status",
           r.order_id AS "OrderNo", r.is_company_order, r.is_online_ordered, r.arrival_date AS "ArrivalTS", r.departure_date AS "DepartureTS",
           r.rental_location AS "RentalLocation"
    FROM "RealTimeInventoryRows"($1, $2, $3, $4, $5) r
    WHERE lower($6) = 'total' AND r.is_device OR lower(r.status) = lower($6) $q$;
  sort text := regexp_replace(coalesce(sort_by, ''), '^sort', '', 'i');
BEGIN
  sort := CASE lower(sort) WHEN 'orderid' THEN 'OrderNo' WHEN 'arrivaldate' THEN 'ArrivalTS' WHEN 'departuredate' THEN 'DepartureTS' ELSE sort END;
  RETURN QUERY EXECUTE 'SELECT "EquipType", "EMVID"::citext, "StyleName", "Status"::citext,
           (CASE WHEN "OrderNo" IS NULL THEN '''' WHEN is_company_order THEN ''1'' ELSE ''0'' END)::citext,
           coalesce("RentalLocation", '''')::citext, coalesce("OrderNo"::text, '''')::citext,
           coalesce(to_char("ArrivalTS", ''YYYY-MM-DD HH24:MI:SS''), '''')::citext, coalesce(to_char("DepartureTS", ''YYYY-MM-DD HH24:MI:SS''), '''')::citext,
           (CASE WHEN "OrderNo" IS NULL THEN '''' WHEN is_online_ordered THEN ''1'' ELSE ''0'' END)::citext, NULL::citext
    FROM (' || q || ') t'
    || "OrderBy"(sort, sort_order, ARRAY['EquipType', 'EMVID', 'StyleName', 'Status', 'OrderNo', 'ArrivalTS', 'DepartureTS', 'RentalLocation'], 'EMVID')
    USING coalesce(device_type_id, 0), coalesce(parent_location_id, 0)::text, style_name, arrival, departure, coalesce(filter_type, '');
END $f$;

DROP FUNCTION IF EXISTS "RealTimeAvailableInventoryDetail"(integer, integer, citext, timestamp, timestamp, citext, citext, citext);
CREATE FUNCTION "RealTimeAvailableInventoryDetail"("DeviceTypeID" integer, "ParentLocationID" integer, "StyleName" citext, "ArrivalDate" timestamp, "DepartureDate" timestamp, "FilterType" citext, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("EquipType" citext, "EMVID" citext, "StyleName" citext, "Status" citext, "IsCompanyOrder" citext, "RentalLocation" citext, "OrderID" citext,
               "ArrivalDate" citext, "DepartureDate" citext, "IsOnlineOrdered" citext, "FormatedOrderID" citext)
LANGUAGE sql STABLE AS $f$ SELECT * FROM "RealTimeInventoryDetailRows"($1, $2, $3, $4, $5, $6, $7, $8) $f$;

-- Device types, paged.
DROP FUNCTION IF EXISTS "GetDeviceTypeDetail"(citext, integer, integer, citext, citext);
CREATE FUNCTION "GetDeviceTypeDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("ID" integer, "DeviceTypeName" citext, "DeviceTypeShortName" citext, "Description" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$ SELECT d."ID", d."DeviceTypeName", d."DeviceTypeShortName", d."Description" FROM "DeviceType" d WHERE NOT d."IsDeleted" $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total;
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT * FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ID', 'DeviceTypeName', 'DeviceTypeShortName', 'Description'], 'DeviceTypeName')
      || ' LIMIT $1 OFFSET $1 * $2' USING "PageSize", "PageIndex";
  END IF;
END $f$;

-- Accessory types, paged.
DROP FUNCTION IF EXISTS "GetAccessoryTypeDetail"(citext, integer, integer, citext, citext);
CREATE FUNCTION "GetAccessoryTypeDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("ID" integer, "AccessoryTypeName" citext, "Description" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$ SELECT a."ID", a."AccessoryTypeName", a."Description" FROM "AccessoryType" a WHERE NOT a."IsDeleted" $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total;
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT * FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ID', 'AccessoryTypeName', 'Description'], 'AccessoryTypeName')
      || ' LIMIT $1 OFFSET $1 * $2' USING "PageSize", "PageIndex";
  END IF;
END $f$;

-- Every device type, ticked where the accessory type may go with it.
DROP FUNCTION IF EXISTS "GetAssociatedDeviceTypeOnAccessory"(integer);
CREATE FUNCTION "GetAssociatedDeviceTypeOnAccessory"("AccessoryTypeID" integer)
RETURNS TABLE ("id" integer, "DeviceTypeName" citext, "DeviceTypeShortName" citext, "IsDeviceAssociated" boolean)
LANGUAGE sql STABLE AS $f$
  SELECT d."ID", d."DeviceTypeName", d."DeviceTypeShortName",
         EXISTS (SELECT 1 FROM "AccessoryTypeRestriction" r WHERE r."AccessoryTypeID" = $1 AND r."DeviceTypeID" = d."ID")
  FROM "DeviceType" d WHERE NOT d."IsDeleted"
  ORDER BY d."DeviceTypeName"
$f$;

-- Sets the device types an accessory type may go with to the comma list: drops the others, adds the new ones.
DROP FUNCTION IF EXISTS "AssociatedAccessoryDeviceTypeRestrictionInsertNDelete"(integer, citext);
CREATE FUNCTION "AssociatedAccessoryDeviceTypeRestrictionInsertNDelete"("AccessoryTypeID" integer, "DeviceTypeIDList" citext)
RETURNS void
LANGUAGE sql AS $f$
  DELETE FROM "AccessoryTypeRestriction" r
  WHERE r."AccessoryTypeID" = $1 AND r."DeviceTypeID" NOT IN (SELECT "SplitIDs"(coalesce($2, '')));
  INSERT INTO "AccessoryTypeRestriction" ("AccessoryTypeID", "DeviceTypeID")
  SELECT DISTINCT $1, s::int FROM "SplitIDs"(coalesce($2, '')) s
  WHERE NOT EXISTS (SELECT 1 FROM "AccessoryTypeRestriction" r WHERE r."AccessoryTypeID" = $1 AND r."DeviceTypeID" = s);
$f$;
