-- Reports: the stored functions behind the function imports of the report pages (conventions in
-- 02-functions.sql), and the customer list their customer dropdown reads. Re-runnable.
-- Money: an order's amount is what it charged, tax included (CashTotal: cash or, on a company order,
-- the PO charge; CreditTotal: card). Its tax rate is the company's on a company order, else the pick-up
-- site's. Refunds are the order's refund transactions, tax included; the tax is that of the amount less
-- the refunds. Date ranges are whole days, and an empty end leaves that end open.

-- CustomerShortInfo is a view of the payors (ID and name) in the first commit's database; the schema
-- has it as an empty table, so it becomes that view.
DO $$ BEGIN
  IF EXISTS (SELECT 1 FROM pg_class WHERE relname = 'CustomerShortInfo' AND relkind = 'r') THEN DROP TABLE "CustomerShortInfo"; END IF;
END $$;
CREATE OR REPLACE VIEW "CustomerShortInfo" AS
  SELECT c."ID", concat_ws(' ', c."FirstName", c."LastName")::citext AS "CustomerName" FROM "Customer" c WHERE NOT c."IsDeleted";

-- An order's number as EquipmentOrderEntity.GetOrderIDWithPrefix writes it: its prefix and ID, then
-- " EXT" on an order that others extend, or " EXT" and the extension number on an extension.
DROP FUNCTION IF EXISTS "OrderIDWithPrefix"(bigint);
CREATE FUNCTION "OrderIDWithPrefix"(order_id bigint) RETURNS citext
LANGUAGE plpgsql STABLE AS $f$
BEGIN
  RETURN coalesce((
    SELECT p."Prefix" || f."OrderID"
           || CASE WHEN f."IsOrderHaveExtension" > 0 AND f."IsPrimaryOrder" THEN ' ' || n."Prefix"
                   WHEN NOT f."IsPrimaryOrder" AND f."ExtensionNumber" > 0 THEN ' ' || n."Prefix" || f."ExtensionNumber" ELSE '' END
    FROM "GetOrderIdInFormat"(order_id) f JOIN "OrderPrefix" p ON p."ID" = f."OrderPrefixID"
    LEFT JOIN "OrderPrefix" n ON n."PrefixType" = 'N'), order_id::text)::citext;
END $f$;

-- The order items picked up at a rental site on a day, by pick-up time.
DROP FUNCTION IF EXISTS "rptArrivalListReport"(timestamp, integer);
DROP TYPE IF EXISTS "rptArrivalListReport_Result";
-- The result row (its ArrivalDate column shares the parameter's name, so it is no RETURNS TABLE).
CREATE TYPE "rptArrivalListReport_Result" AS ("RowNumber" bigint, "OperatorName" citext, "OperatorOccupantName" citext, "IsSignOnFile" boolean,
    "ArrivalDate" timestamp, "DeviceTypeName" citext, "EMVID" citext, "Note" citext, "PickupLocationName" citext);
CREATE FUNCTION "rptArrivalListReport"("ArrivalDate" timestamp, "LocationID" integer)
RETURNS SETOF "rptArrivalListReport_Result"
LANGUAGE sql AS $f$
  SELECT row_number() OVER (ORDER BY d."ArrivalDate", op."FirstName", op."LastName"),
         concat_ws(' ', op."FirstName", op."LastName")::citext,
         (concat_ws(' ', op."FirstName", op."LastName") || coalesce(' / ' || nullif(concat_ws(' ', oc."FirstName", oc."LastName"), ''), ''))::citext,
         d."IsSignOnFile", d."ArrivalDate", dt."DeviceTypeName", dev."EMVID", d."Note", cpl."CustomerPickupLocationName"
  FROM "EquipmentOrderDetail" d
  JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
  JOIN "DeviceType" dt ON dt."ID" = d."DeviceTypeID"
  JOIN "Operator" op ON op."ID" = d."OperatorID"
  LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
  LEFT JOIN "Inventory" dev ON dev."ID" = d."DeviceInventoryID"
  LEFT JOIN "CustomerPickupLocation" cpl ON cpl."ID" = d."PickupLocationID"
  WHERE NOT d."IsDeleted" AND NOT o."IsDeleted" AND o."PickupLocationID" = $2
    AND d."ArrivalDate" >= $1::date AND d."ArrivalDate" < $1::date + 1
  ORDER BY 1
$f$;

-- An order's figures for the tax reports (see the top of the file): whether it is a company order, its
-- amount, its refunds and its tax.
DROP FUNCTION IF EXISTS "OrderSaleTax"(bigint);
CREATE FUNCTION "OrderSaleTax"(order_id bigint, OUT comp boolean, OUT amount numeric, OUT refunds numeric, OUT tax numeric)
LANGUAGE sql STABLE AS $f$
  SELECT a.comp, a.amount, a.refunds, round((a.amount - a.refunds) * a.rate / (100 + a.rate), 2)
  FROM (SELECT coalesce(o."IsCompanyOrder", false) AS comp, round(o."CashTotal" + o."CreditTotal", 2) AS amount,
               (SELECT round(coalesce(sum(r."RefundAmount"), 0), 2) FROM "RefundTransaction" r WHERE r."EquipmentOrderID" = o."ID") AS refunds,
               coalesce(CASE WHEN o."IsCompanyOrder" THEN o."CompanyTaxRate" ELSE o."PickupLocationTaxRate" END, 0) AS rate
        FROM "EquipmentOrder" o WHERE o."ID" = order_id) a
$f$;

-- The orders of a date range at the given rental sites (all of them for a super admin), each under its
-- company: a company order's account (IsAccount), a cash order's site's associated company. A company
-- order's figures go to the Comp columns, a cash order's to the Cash columns. Sorted by SortBy.
DROP FUNCTION IF EXISTS "rptCompanySaleTaxReport"(timestamp, timestamp, boolean, citext, citext, citext);
CREATE FUNCTION "rptCompanySaleTaxReport"("FromDate" timestamp, "ToDate" timestamp, "IsSuperAdmin" boolean, "LocationIDs" citext, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("RowIndex" integer, "FormatedOrderID" citext, "CompanyID" bigint, "CompanyName" citext, "IsAccount" boolean, "PONumber" citext,
               "RentalLocationID" integer, "LocationName" citext, "EquipmentOrderID" bigint, "CompOrderAmount" numeric, "CompOrderRefunds" numeric,
               "CompOrderTax" numeric, "CashOrderAmount" numeric, "CashOrderRefunds" numeric, "CashOrderTax" numeric, "IsCompanyOrder" boolean,
               "OrderDate" timestamp, "IsOnlineOrdered" boolean)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT "OrderIDWithPrefix"(o."ID") AS "FormatedOrderID", o."CompanyID", coalesce(co."AccountName", l."AssociatedCompany") AS "CompanyName",
           co."ID" IS NOT NULL AS "IsAccount", o."PONumber", o."PickupLocationID" AS "RentalLocationID", l."LocationName", o."ID" AS "EquipmentOrderID",
           CASE WHEN a.comp THEN a.amount ELSE 0.00 END AS "CompOrderAmount", CASE WHEN a.comp THEN a.refunds ELSE 0.00 END AS "CompOrderRefunds",
           CASE WHEN a.comp THEN a.tax ELSE 0.00 END AS "CompOrderTax", CASE WHEN a.comp THEN 0.00 ELSE a.amount END AS "CashOrderAmount",
           CASE WHEN a.comp THEN 0.00 ELSE a.refunds END AS "CashOrderRefunds", CASE WHEN a.comp THEN 0.00 ELSE a.tax END AS "CashOrderTax",
           a.comp AS "IsCompanyOrder", o."CreatedDate" AS "OrderDate", coalesce(o."IsOnlineOrdered", false) AS "IsOnlineOrdered"
    FROM "EquipmentOrder" o
    LEFT JOIN "Company" co ON co."ID" = o."CompanyID" AND coalesce(o."IsCompanyOrder", false)
    LEFT JOIN "Location" l ON l."ID" = o."PickupLocationID"
    CROSS JOIN LATERAL "OrderSaleTax"(o."ID") a
    WHERE NOT o."IsDeleted" AND ($1 IS NULL OR o."CreatedDate" >= $1::date) AND ($2 IS NULL OR o."CreatedDate" < $2::date + 1)
      AND ($3 OR o."PickupLocationID" IN (SELECT "SplitIDs"($4))) $q$;
BEGIN
  RETURN QUERY EXECUTE 'SELECT (row_number() OVER ())::integer, t.* FROM (SELECT * FROM (' || q || ') r'
    || "OrderBy"("SortBy", "SortOrder", ARRAY['FormatedOrderID', 'CompanyName', 'LocationName', 'EquipmentOrderID', 'OrderDate'], 'OrderDate') || ') t'
    USING "FromDate", "ToDate", coalesce("IsSuperAdmin", false), "LocationIDs";
END $f$;

-- The order items of the orders found by the search text (order number, payor, operator or occupant
-- name, payor's email or phone) at the given rental sites, sorted by SortBy.
DROP FUNCTION IF EXISTS "rptCustomerOrderHistoryReportDetail"(citext, citext, citext, citext);
CREATE FUNCTION "rptCustomerOrderHistoryReportDetail"("SearchText" citext, "SortBy" citext, "SortOrder" citext, "LocationIDs" citext)
RETURNS TABLE ("OrderID" integer, "CustomerName" citext, "OperatorName" citext, "OccupantName" citext, "DeviceTypeName" citext,
               "AccessoryTypeName" citext, "ArrivalDate" timestamp, "DepartureDate" timestamp, "LocationName" citext, "IsCompanyOrder" boolean,
               "IsPrimaryOrder" boolean, "PrimaryOrderId" bigint, "ExtensionNumber" integer, "OrderStatus" citext, "CreatedDate" timestamp,
               "IsOnlineOrdered" boolean, "FormatedOrderId" citext)
LANGUAGE plpgsql AS $f$
DECLARE
  q text := $q$
    SELECT * FROM (
      SELECT o."ID"::integer AS "OrderID", concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName")::citext AS "CustomerName",
             concat_ws(' ', op."FirstName", op."LastName")::citext AS "OperatorName",
             nullif(concat_ws(' ', oc."FirstName", oc."LastName"), '')::citext AS "OccupantName", dt."DeviceTypeName", at."AccessoryTypeName",
             d."ArrivalDate", d."DepartureDate", l."LocationName", coalesce(o."IsCompanyOrder", false) AS "IsCompanyOrder", o."IsPrimaryOrder",
             o."PrimaryOrderId", d."ExtensionNumber",
             (CASE WHEN o."IsRefundCash" OR o."IsRefundCredit" THEN 'Canceled' WHEN d."Returned" THEN 'Returned' WHEN d."Issued" THEN 'Issued'
                   ELSE 'Reserved' END)::citext AS "OrderStatus",
             d."CreatedDate", coalesce(o."IsOnlineOrdered", false) AS "IsOnlineOrdered", "OrderIDWithPrefix"(o."ID") AS "FormatedOrderId",
             c."EmailAddress", c."CellNumber"
      FROM "EquipmentOrderDetail" d
      JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
      LEFT JOIN "Customer" c ON c."ID" = coalesce(o."CustomerID", d."CustomerID")
      LEFT JOIN "Operator" op ON op."ID" = d."OperatorID"
      LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
      LEFT JOIN "DeviceType" dt ON dt."ID" = d."DeviceTypeID"
      LEFT JOIN "AccessoryType" at ON at."ID" = d."AccessoryTypeID"
      LEFT JOIN "Location" l ON l."ID" = o."PickupLocationID"
      WHERE NOT d."IsDeleted" AND NOT o."IsDeleted" AND o."PickupLocationID" IN (SELECT "SplitIDs"($2))) r
    WHERE r."FormatedOrderId" = $1 OR r."OrderID"::text = $1 OR r."CustomerName" LIKE '%' || $1 || '%' OR r."OperatorName" LIKE '%' || $1 || '%'
       OR r."OccupantName" LIKE '%' || $1 || '%' OR r."EmailAddress" LIKE '%' || $1 || '%' OR r."CellNumber" LIKE '%' || $1 || '%' $q$;
BEGIN
  RETURN QUERY EXECUTE 'SELECT "OrderID", "CustomerName", "OperatorName", "OccupantName", "DeviceTypeName", "AccessoryTypeName", "ArrivalDate",
      "DepartureDate", "LocationName", "IsCompanyOrder", "IsPrimaryOrder", "PrimaryOrderId", "ExtensionNumber", "OrderStatus", "CreatedDate",
      "IsOnlineOrdered", "FormatedOrderId" FROM (' || q || ') t'
    || "OrderBy"("SortBy", "SortOrder", ARRAY['OrderID', 'CustomerName', 'OperatorName', 'ArrivalDate', 'DepartureDate', 'LocationName', 'CreatedDate'], 'CustomerName')
    USING "SearchText", "LocationIDs";
END $f$;

-- The devices and accessories out with operators (issued, not returned) from the rental sites the user
-- may see: of the customer's operators, or of one operator, when given.
DROP FUNCTION IF EXISTS "rptOperatorInventoryReportByUser"(bigint, bigint, bigint, boolean);
DROP TYPE IF EXISTS "rptOperatorInventoryReportByUser_Result";
-- The result row (its columns share names with the parameters, so it is no RETURNS TABLE).
CREATE TYPE "rptOperatorInventoryReportByUser_Result" AS ("InventoryID" integer, "ItemName" citext, "EMVID" citext, "CustomerID" bigint,
    "CustomerName" citext, "OperatorID" bigint, "OperatorName" citext, "OccupantName" citext, "ArrivalDate" timestamp, "DepartureDate" timestamp);
CREATE FUNCTION "rptOperatorInventoryReportByUser"("UserID" bigint, "CustomerID" bigint, "OperatorID" bigint, "IsSuperAdmin" boolean)
RETURNS SETOF "rptOperatorInventoryReportByUser_Result"
LANGUAGE plpgsql AS $f$
BEGIN
  RETURN QUERY
    SELECT i."ID", i."ItemName", i."EMVID", op."CustomerID", concat_ws(' ', c."FirstName", c."LastName")::citext, op."ID",
           concat_ws(' ', op."FirstName", op."LastName")::citext, nullif(concat_ws(' ', oc."FirstName", oc."LastName"), '')::citext,
           d."ArrivalDate", d."DepartureDate"
    FROM "EquipmentOrderDetail" d
    JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
    JOIN "Inventory" i ON i."ID" IN (d."DeviceInventoryID", d."AccessoryInventoryID")
    JOIN "Operator" op ON op."ID" = d."OperatorID"
    LEFT JOIN "Customer" c ON c."ID" = op."CustomerID"
    LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
    WHERE NOT d."IsDeleted" AND NOT o."IsDeleted" AND d."Issued" AND NOT d."Returned"
      AND ($2 IS NULL OR op."CustomerID" = $2) AND ($3 IS NULL OR op."ID" = $3)
      AND o."PickupLocationID" IN (SELECT "UserRentalSiteIDs"($1, $4))
    ORDER BY 5, 7, d."ArrivalDate", i."ItemName";
END $f$;

-- The order items of the orders of a date range at the given rental sites, one row each.
DROP FUNCTION IF EXISTS "rptSaleHistoryReport"(timestamp, timestamp, citext);
CREATE FUNCTION "rptSaleHistoryReport"("FromDate" timestamp, "ToDate" timestamp, "LocationIDs" citext)
RETURNS TABLE ("SlipNumber" citext, "RateSelected" citext, "PayorFirstName" citext, "PayorMiddleName" citext, "PayorLastName" citext,
               "OperatorFirstName" citext, "OperatorMiddleName" citext, "OperatorLastName" citext, "OccupantFirstName" citext,
               "OccupantMiddleName" citext, "OccupantLastName" citext, "LocationName" citext, "Compor" citext, "ArrivalDate" timestamp,
               "DepartureDate" timestamp, "ItemPrice" numeric, "PONumber" citext, "AccountName" citext, "CreatedBy" citext, "Associate" citext,
               "CurrentStatus" citext, "CreatedDate" timestamp, "OrderID" bigint, "OrderItemID" bigint, "OrderSet" integer,
               "FormatedOrderID" citext, "DeliveryFee" numeric)
LANGUAGE sql AS $f$
  SELECT d."SlipNumber", bp."ItemName", c."FirstName", c."MiddleName", c."LastName", op."FirstName", op."MiddleName", op."LastName",
         oc."FirstName", oc."MiddleName", oc."LastName", l."LocationName", d."Compor", d."ArrivalDate", d."DepartureDate", round(d."ExtPrice", 2),
         o."PONumber", co."AccountName", concat_ws(' ', u."FirstName", u."LastName")::citext, l."AssociatedCompany",
         (CASE WHEN o."IsRefundCash" OR o."IsRefundCredit" THEN 'Canceled' WHEN d."Returned" THEN 'Returned' WHEN d."Issued" THEN 'Issued'
               ELSE 'Reserved' END)::citext,
         o."CreatedDate", o."ID", d."ID", (row_number() OVER (PARTITION BY o."ID" ORDER BY d."ID"))::integer, "OrderIDWithPrefix"(o."ID"),
         round(o."DeliveryFee", 2)
  FROM "EquipmentOrderDetail" d
  JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
  LEFT JOIN "BillingProfile" bp ON bp."ID" = d."BillingProfileID"
  LEFT JOIN "Customer" c ON c."ID" = coalesce(o."CustomerID", d."CustomerID")
  LEFT JOIN "Operator" op ON op."ID" = d."OperatorID"
  LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
  LEFT JOIN "Location" l ON l."ID" = o."PickupLocationID"
  LEFT JOIN "Company" co ON co."ID" = o."CompanyID"
  LEFT JOIN "User" u ON u."ID" = o."CreatedBy"
  WHERE NOT d."IsDeleted" AND NOT o."IsDeleted" AND o."PickupLocationID" IN (SELECT "SplitIDs"($3))
    AND ($1 IS NULL OR o."CreatedDate" >= $1::date) AND ($2 IS NULL OR o."CreatedDate" < $2::date + 1)
  ORDER BY o."CreatedDate", o."ID", d."ID"
$f$;

-- The orders of a date range at the given rental sites (all of them for a super admin), of one rental
-- site or of the sites under one parent or dispatch location when LocationID is given, with the sales
-- tax of each.
DROP FUNCTION IF EXISTS "rptSaleTaxReport"(timestamp, timestamp, boolean, citext, integer);
DROP TYPE IF EXISTS "rptSaleTaxReport_Result";
-- The result row (its LocationID column shares the parameter's name, so it is no RETURNS TABLE).
CREATE TYPE "rptSaleTaxReport_Result" AS ("ParentLocationID" integer, "ParentLocationName" citext, "LocationID" integer, "LocationName" citext,
    "BillTo" citext, "OrderId" bigint, "OrderAmount" numeric, "OrderRefunds" numeric, "OrderTax" numeric, "OrderDate" timestamp, "FormatedOrderId" citext);
CREATE FUNCTION "rptSaleTaxReport"("FromDate" timestamp, "ToDate" timestamp, "IsSuperAdmin" boolean, "LocationIDs" citext, "LocationID" integer)
RETURNS SETOF "rptSaleTaxReport_Result"
LANGUAGE sql AS $f$
  SELECT p."ID", p."LocationName", l."ID", l."LocationName",
         coalesce(co."AccountName", concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName"))::citext,
         o."ID", a.amount, a.refunds, a.tax, o."CreatedDate", "OrderIDWithPrefix"(o."ID")
  FROM "EquipmentOrder" o
  JOIN "Location" l ON l."ID" = o."PickupLocationID"
  LEFT JOIN "Location" p ON p."ID" = (SELECT min(lc."ParentLocationID") FROM "LocationConfiguration" lc WHERE lc."RentalSiteLocationID" = l."ID")
  LEFT JOIN "Company" co ON co."ID" = o."CompanyID" AND coalesce(o."IsCompanyOrder", false)
  LEFT JOIN "Customer" c ON c."ID" = o."CustomerID"
  CROSS JOIN LATERAL "OrderSaleTax"(o."ID") a
  WHERE NOT o."IsDeleted" AND ($1 IS NULL OR o."CreatedDate" >= $1::date) AND ($2 IS NULL OR o."CreatedDate" < $2::date + 1)
    AND (coalesce($3, false) OR l."ID" IN (SELECT "SplitIDs"($4)))
    AND ($5 IS NULL OR l."ID" = $5 OR EXISTS (SELECT 1 FROM "LocationConfiguration" lc WHERE lc."RentalSiteLocationID" = l."ID" AND lc."ParentLocationID" = $5))
  ORDER BY p."LocationName", l."LocationName", o."CreatedDate", o."ID"
$f$;

-- The payors updated in a date range: all of them for a super admin, else those the user made or who
-- have orders at the rental sites the user may see.
DROP FUNCTION IF EXISTS "rptUpdatedCustomerListReportByUser"(bigint, timestamp, timestamp);
CREATE FUNCTION "rptUpdatedCustomerListReportByUser"("UserID" bigint, "FromDate" timestamp, "ToDate" timestamp)
RETURNS TABLE ("PayorID" bigint, "CreationDate" timestamp, "PayorName" citext, "CompanyName" citext, "CellNumber" citext, "HomeNumber" citext,
               "OperatorList" citext, "OccupantList" citext, "PayorDOB" timestamp, "EmailAddress" citext, "PayorLicenceNo" citext,
               "PayorLicenceExpiryDate" timestamp, "PayorBillingAddress" citext, "PayorShippingAddress" citext, "AlternativeName" citext,
               "RewardsEnabled" numeric, "AccountBalance" numeric)
LANGUAGE plpgsql AS $f$
BEGIN
  RETURN QUERY
    SELECT c."ID", c."CreatedDate", concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName")::citext,
           (SELECT string_agg(DISTINCT co."AccountName", ', ') FROM "EquipmentOrderDetail" d JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
             JOIN "Company" co ON co."ID" = o."CompanyID" WHERE d."CustomerID" = c."ID" AND NOT o."IsDeleted")::citext,
           c."CellNumber", c."HomeNumber",
           (SELECT string_agg(concat_ws(' ', o."FirstName", o."LastName"), ', ' ORDER BY o."ID") FROM "Operator" o
             WHERE o."CustomerID" = c."ID" AND NOT o."IsDeleted")::citext,
           (SELECT string_agg(concat_ws(' ', oc."FirstName", oc."LastName"), ', ' ORDER BY oc."ID") FROM "Occupant" oc
             JOIN "Operator" o ON o."ID" = oc."OperatorID" WHERE o."CustomerID" = c."ID" AND NOT o."IsDeleted" AND NOT oc."IsDelete")::citext,
           c."DOB", c."EmailAddress", c."LicenceNo", c."ExpiryDate",
           nullif(concat_ws(', ', nullif(c."BillAddress1", ''), nullif(c."BillAddress2", ''), nullif(c."BillCity", ''), bs."Abbreviation", nullif(c."BillZip", '')), '')::citext,
           nullif(concat_ws(', ', nullif(c."ShipAddress1", ''), nullif(c."ShipAddress2", ''), nullif(c."ShipCity", ''), ss."Abbreviation", nullif(c."ShipZip", '')), '')::citext,
           nullif(concat_ws(' ', c."AlterFirstName", c."AlterLastName"), '')::citext,
           CASE WHEN c."RewardTurn" THEN 1::numeric ELSE 0::numeric END, round(c."RewardsPoint", 2)
    FROM "Customer" c
    LEFT JOIN "State" bs ON bs."ID" = c."BillStateID"
    LEFT JOIN "State" ss ON ss."ID" = c."ShipStateID"
    WHERE NOT c."IsDeleted" AND ($2 IS NULL OR c."UpdatedDate" >= $2::date) AND ($3 IS NULL OR c."UpdatedDate" < $3::date + 1)
      AND (EXISTS (SELECT 1 FROM "User" u WHERE u."ID" = $1 AND u."UserAccessLevelID" = 1) OR c."CreatedBy" = $1
           OR EXISTS (SELECT 1 FROM "EquipmentOrder" o WHERE o."CustomerID" = c."ID" AND NOT o."IsDeleted"
                        AND o."PickupLocationID" IN (SELECT "UserRentalSiteIDs"($1, false))))
    ORDER BY c."UpdatedDate" DESC, c."ID";
END $f$;
