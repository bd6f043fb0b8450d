-- Billing profiles, their prices per device type and location, and promotions: the stored functions
-- behind the function imports of ListBillingProfile, AddBillingProfile, BillingProfileSequence,
-- ListBillingProfileByDeviceAndLocation, BillingProfileDetailConfiguration, BillingProfileDetailSequence
-- and ListPromotions. Paged listings follow 02-functions.sql.

-- Billing profiles: regular ones (ProfileType true, from hour 0) or extensions (false, from a later hour).
DROP FUNCTION IF EXISTS "GetBillingProfileDetail"(citext, integer, integer, citext, citext, boolean);
CREATE FUNCTION "GetBillingProfileDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext, "ProfileType" boolean)
RETURNS TABLE ("ID" integer, "ItemName" citext, "Description" citext, "FromHour" integer, "ToHour" integer)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT bp."ID", bp."ItemName", bp."Description", bp."FromHour", bp."ToHour", bp."DisplaySequence"
    FROM "BillingProfile" bp
    WHERE NOT bp."IsDeleted" AND NOT coalesce(bp."IsForPartialRefund", false)
      AND ($1 IS NULL OR (bp."FromHour" = 0) = $1) $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total USING "ProfileType";
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT "ID", "ItemName", "Description", "FromHour", "ToHour" FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ID', 'ItemName', 'Description', 'FromHour', 'ToHour', 'DisplaySequence'], 'DisplaySequence')
      || ', "ID" LIMIT $2 OFFSET $2 * $3' USING "ProfileType", "PageSize", "PageIndex";
  END IF;
END $f$;

-- A message when another profile already has the same from and to hours; no row when the hours are free.
DROP FUNCTION IF EXISTS "CheckBillingProfileAvailability"(citext, integer, integer, integer);
CREATE FUNCTION "CheckBillingProfileAvailability"("ItemName" citext, "FromHour" integer, "ToHour" integer, "BillingProfileID" integer)
RETURNS TABLE ("Message" citext)
LANGUAGE sql AS $f$
  SELECT format('Billing profile "%s" already has the hours %s to %s.', bp."ItemName", bp."FromHour", bp."ToHour")::citext
  FROM "BillingProfile" bp
  WHERE bp."FromHour" = $2 AND bp."ToHour" = $3 AND bp."ID" <> coalesce($4, 0)
    AND NOT bp."IsDeleted" AND NOT coalesce(bp."IsForPartialRefund", false)
  ORDER BY bp."ID" LIMIT 1
$f$;

-- The profiles in their display order. The order is one for all users.
DROP FUNCTION IF EXISTS "GetBillingProfileDisplaySequence"(boolean, bigint);
CREATE FUNCTION "GetBillingProfileDisplaySequence"("IsSuperAdmin" boolean, "UserID" bigint)
RETURNS TABLE ("ItemName" citext, "DisplaySequence" integer, "ID" integer)
LANGUAGE sql AS $f$
  SELECT bp."ItemName", bp."DisplaySequence", bp."ID" FROM "BillingProfile" bp
  WHERE NOT bp."IsDeleted" AND NOT coalesce(bp."IsForPartialRefund", false)
  ORDER BY bp."DisplaySequence", bp."ID"
$f$;

-- Saves the display order given as "profileID,order#profileID,order".
DROP FUNCTION IF EXISTS "SetBillingProfileDisplaySequence"(boolean, bigint, citext);
CREATE FUNCTION "SetBillingProfileDisplaySequence"("IsSuperAdmin" boolean, "UserID" bigint, "BillingProfileSequenceString" citext)
RETURNS void
LANGUAGE sql AS $f$
  UPDATE "BillingProfile" bp SET "DisplaySequence" = s.seq, "UpdatedBy" = $2, "UpdatedDate" = now()
  FROM (SELECT split_part(p, ',', 1)::integer AS id, split_part(p, ',', 2)::integer AS seq
        FROM unnest(string_to_array($3::text, '#')) p WHERE trim(split_part(p, ',', 1)) <> '') s
  WHERE bp."ID" = s.id
$f$;

-- The prices of one device type at one location. ProfileType: 2 enabled, 3 disabled, 4 bonus day, else all.
-- Its rows are a type of their own, as a result column and a parameter share the name DeviceTypeID.
DROP FUNCTION IF EXISTS "GetBillingProfileDetailByDeviceandLocation"(citext, integer, integer, citext, citext, integer, integer, integer);
DROP TYPE IF EXISTS "BillingProfileDetailByDeviceandLocation";
CREATE TYPE "BillingProfileDetailByDeviceandLocation" AS ("ID" integer, "ItemName" citext, "Description" citext, "BillingProfileDetailID" integer, "RegularPrice" numeric,
  "CompPrice" numeric, "IsEnable" boolean, "RewardPoint" numeric, "IsDispalyOnReservationPortal" boolean, "DeviceTypeName" citext, "DeviceTypeID" integer, "BillingProfileType" citext);
CREATE FUNCTION "GetBillingProfileDetailByDeviceandLocation"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext, "ProfileType" integer, "DeviceTypeID" integer, "LocationID" integer)
RETURNS SETOF "BillingProfileDetailByDeviceandLocation"
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT bp."ID", bp."ItemName", d."Description", d."ID" AS "BillingProfileDetailID", d."RegularPrice", d."CompPrice",
           d."IsEnable", d."RewardPoint", d."IsDispalyOnReservationPortal", dt."DeviceTypeName", d."DeviceTypeID",
           (CASE d."BillingProfileType" WHEN 1 THEN 'Regular' WHEN 2 THEN 'Extension' WHEN 3 THEN 'Bonus Day' END)::citext AS "BillingProfileType",
           d."DisplaySequence"
    FROM "BillingProfileDetails" d
    JOIN "BillingProfile" bp ON bp."ID" = d."BillingProfileID"
    LEFT JOIN "DeviceType" dt ON dt."ID" = d."DeviceTypeID"
    WHERE d."DeviceTypeID" = $1 AND d."LocationID" = $2 AND NOT d."isDeleted" AND NOT coalesce(d."IsForPartialRefund", false)
      AND NOT bp."IsDeleted" AND NOT coalesce(bp."IsForPartialRefund", false)
      AND ($3 NOT IN (2, 3, 4) OR ($3 = 2 AND d."IsEnable") OR ($3 = 3 AND NOT d."IsEnable") OR ($3 = 4 AND d."BillingProfileType" = 3)) $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total USING "DeviceTypeID", "LocationID", coalesce("ProfileType", 1);
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT "ID", "ItemName", "Description", "BillingProfileDetailID", "RegularPrice", "CompPrice", "IsEnable", "RewardPoint",
        "IsDispalyOnReservationPortal", "DeviceTypeName", "DeviceTypeID", "BillingProfileType" FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ItemName', 'Description', 'RegularPrice', 'CompPrice', 'RewardPoint', 'BillingProfileType', 'DisplaySequence'], 'DisplaySequence')
      || ', "BillingProfileDetailID" LIMIT $4 OFFSET $4 * $5' USING "DeviceTypeID", "LocationID", coalesce("ProfileType", 1), "PageSize", "PageIndex";
  END IF;
END $f$;

-- Assigns the listed profiles to the device type and location: each one not yet there gets a price
-- entry, at the end of the order, priced 0 and disabled until its prices are set. Entries are removed
-- one by one on ListBillingProfileByDeviceAndLocation.
DROP FUNCTION IF EXISTS "BillingProfileDetailInsertNDelete"(integer, integer, citext);
CREATE FUNCTION "BillingProfileDetailInsertNDelete"("DeviceTypeID" integer, "LocationID" integer, "BillingProfileIDList" citext)
RETURNS void
LANGUAGE sql AS $f$
  INSERT INTO "BillingProfileDetails" ("BillingProfileID", "DeviceTypeID", "LocationID", "RegularPrice", "CompPrice", "RewardPoint", "IsEnable",
         "IsForPartialRefund", "IsDispalyOnReservationPortal", "isDeleted", "CreatedDate", "UpdatedDate", "DisplaySequence", "BillingProfileType", "Description")
  SELECT bp."ID", $1, $2, 0, 0, 0, false, false, false, false, now(), now(),
         (SELECT coalesce(max(x."DisplaySequence"), 0) FROM "BillingProfileDetails" x WHERE x."DeviceTypeID" = $1 AND x."LocationID" = $2)
           + row_number() OVER (ORDER BY bp."DisplaySequence", bp."ID"),
         CASE WHEN coalesce(bp."IsBonusDayProfile", false) THEN 3 WHEN bp."FromHour" > 0 THEN 2 ELSE 1 END, bp."Description"
  FROM "BillingProfile" bp
  WHERE bp."ID" IN (SELECT "SplitIDs"($3))
    AND NOT EXISTS (SELECT 1 FROM "BillingProfileDetails" x WHERE x."BillingProfileID" = bp."ID" AND x."DeviceTypeID" = $1 AND x."LocationID" = $2)
$f$;

-- The price entries of one device type at one location in their display order.
DROP FUNCTION IF EXISTS "GetBillingProfileDetailDisplaySequence"(boolean, bigint, integer, integer);
CREATE FUNCTION "GetBillingProfileDetailDisplaySequence"("IsSuperAdmin" boolean, "UserID" bigint, "DeviceTypeID" integer, "LocationID" integer)
RETURNS TABLE ("ItemName" citext, "DisplaySequence" integer, "BillingProfileID" integer, "ID" integer)
LANGUAGE sql AS $f$
  SELECT bp."ItemName", d."DisplaySequence", d."BillingProfileID", d."ID"
  FROM "BillingProfileDetails" d JOIN "BillingProfile" bp ON bp."ID" = d."BillingProfileID"
  WHERE d."DeviceTypeID" = $3 AND d."LocationID" = $4 AND NOT d."isDeleted" AND NOT bp."IsDeleted"
  ORDER BY d."DisplaySequence", d."ID"
$f$;

-- Saves the order of price entries given as "detailID,order#detailID,order".
DROP FUNCTION IF EXISTS "SetBillingProfileDetailDisplaySequence"(boolean, bigint, citext);
CREATE FUNCTION "SetBillingProfileDetailDisplaySequence"("IsSuperAdmin" boolean, "UserID" bigint, "BillingProfileDetailSequenceString" citext)
RETURNS void
LANGUAGE sql AS $f$
  UPDATE "BillingProfileDetails" d SET "DisplaySequence" = s.seq, "UpdatedBy" = $2, "UpdatedDate" = now()
  FROM (SELECT split_part(p, ',', 1)::integer AS id, split_part(p, ',', 2)::integer AS seq
        FROM unnest(string_to_array($3::text, '#')) p WHERE trim(split_part(p, ',', 1)) <> '') s
  WHERE d."ID" = s.id
$f$;

-- Promotions; Enable as 1 or 0.
DROP FUNCTION IF EXISTS "GetPromotionDetail"(citext, integer, integer, citext, citext);
CREATE FUNCTION "GetPromotionDetail"("Mode" citext, "PageIndex" integer, "PageSize" integer, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("ID" integer, "PromotionName" citext, "PromotionCode" citext, "Description" citext, "PromotionType" boolean, "PromotionFigure" integer, "Enable" integer)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT p."ID", p."PromotionName", p."PromotionCode", p."Description", p."PromotionType", p."PromotionFigure", p."Enable"::integer AS "Enable"
    FROM "Promotion" p WHERE NOT p."IsDeleted" $q$;
  total integer;
BEGIN
  EXECUTE 'SELECT count(*) FROM (' || q || ') t' INTO total;
  PERFORM "SetOutput"('TotalRecordCount', total);
  IF "Mode" = 'Data' THEN
    RETURN QUERY EXECUTE 'SELECT * FROM (' || q || ') t'
      || "OrderBy"("SortBy", "SortOrder", ARRAY['ID', 'PromotionName', 'PromotionCode', 'Description', 'PromotionFigure', 'Enable'], 'PromotionName')
      || ', "ID" LIMIT $1 OFFSET $1 * $2' USING "PageSize", "PageIndex";
  END IF;
END $f$;
