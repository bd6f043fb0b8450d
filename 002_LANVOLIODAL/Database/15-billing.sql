-- Payor billing, receipt printing and receipts: the stored functions behind the function imports of
-- ListPayorBilling, ListReceiptPrinting and DownloadRecipt (conventions in 02-functions.sql). Re-runnable.
-- An order is listed by its items' arrival: from FromDate's day to ToDate's (FromDate's day alone when
-- ToDate is empty), or by the search text (the order's number, the payor's, account's, operator's or
-- occupant's name, the PO number, the payor's email or phone) when IsTopSearch; always at the rental
-- sites of LocationIDs.

-- The orders of one search at the given sites (one of them when LocationID is given), newest first.
DROP FUNCTION IF EXISTS "BillingOrderIDs"(boolean, citext, timestamp, timestamp, citext, integer);
CREATE FUNCTION "BillingOrderIDs"(is_top_search boolean, search_text citext, from_date timestamp, to_date timestamp, location_ids citext, location_id integer)
RETURNS SETOF bigint
LANGUAGE plpgsql STABLE AS $f$
BEGIN
  RETURN QUERY SELECT o."ID" FROM "EquipmentOrder" o
  LEFT JOIN "Customer" c ON c."ID" = o."CustomerID"
  LEFT JOIN "Company" co ON co."ID" = o."CompanyID"
  WHERE NOT o."IsDeleted" AND o."PickupLocationID" IN (SELECT "SplitIDs"(location_ids))
    AND EXISTS (SELECT 1 FROM "EquipmentOrderDetail" d WHERE d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted")
    AND CASE WHEN coalesce(is_top_search, false) THEN
          o."ID"::text = search_text OR "OrderIDWithPrefix"(o."ID") = search_text OR o."PONumber" = search_text
          OR concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName") ILIKE '%' || search_text || '%'
          OR c."EmailAddress" LIKE '%' || search_text || '%' OR c."CellNumber" LIKE '%' || search_text || '%'
          OR co."AccountName" LIKE '%' || search_text || '%'
          OR EXISTS (SELECT 1 FROM "EquipmentOrderDetail" d JOIN "Operator" op ON op."ID" = d."OperatorID"
                     LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
                     WHERE d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted"
                       AND (concat_ws(' ', op."FirstName", op."LastName") ILIKE '%' || search_text || '%'
                            OR concat_ws(' ', oc."FirstName", oc."LastName") ILIKE '%' || search_text || '%'))
        ELSE
          (location_id IS NULL OR o."PickupLocationID" = location_id)
          AND EXISTS (SELECT 1 FROM "EquipmentOrderDetail" d WHERE d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted"
                        AND d."ArrivalDate" >= from_date::date AND d."ArrivalDate" < coalesce(to_date, from_date)::date + 1)
        END
  ORDER BY o."ID" DESC;
END $f$;

-- The orders to bill, ten a page (the list's page size) from StartRowIndex, newest first, with their
-- totals and billing and refund state; TotalRecordCount counts them all. Mode "Data" gives the rows.
DROP FUNCTION IF EXISTS "GetPayorBillingData"(citext, boolean, citext, timestamp, timestamp, citext, integer, integer);
CREATE FUNCTION "GetPayorBillingData"("Mode" citext, "IsTopSearch" boolean, "SearchText" citext, "FromDate" timestamp, "ToDate" timestamp,
                                      "LocationIDs" citext, "LocationID" integer, "StartRowIndex" integer)
RETURNS TABLE ("RowNumber" integer, "OrderID" bigint, "FormatedOrderID" citext, "PayorName" citext, "AccountName" citext, "OperatorsName" citext,
               "OccupantName" citext, "PONumber" citext, "CashTotal" numeric, "IsCashBilled" boolean, "CreditTotal" numeric, "RefundCash" numeric,
               "IsRefundCash" boolean, "IsCreditBilled" boolean, "RefundCredit" numeric, "IsRefundCredit" boolean, "IsComapnyOrder" boolean,
               "IsPoCharged" boolean, "IsOnlineOrdered" boolean, "IsDeclined" boolean, "CapturePaymentTransactionDate" timestamp, "PrimaryOrderId" bigint)
LANGUAGE plpgsql AS $f$
BEGIN
  PERFORM "SetOutput"('TotalRecordCount', (SELECT count(*)::integer FROM "BillingOrderIDs"("IsTopSearch", "SearchText", "FromDate", "ToDate", "LocationIDs", "LocationID")));
  IF "Mode" = 'Data' THEN
    RETURN QUERY
      SELECT p.n::integer, o."ID", "OrderIDWithPrefix"(o."ID"),
             nullif(concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName"), '')::citext, co."AccountName",
             (SELECT string_agg(DISTINCT concat_ws(' ', op."FirstName", op."LastName"), '$#$') FROM "EquipmentOrderDetail" d
               JOIN "Operator" op ON op."ID" = d."OperatorID" WHERE d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted")::citext,
             (SELECT string_agg(DISTINCT concat_ws(' ', oc."FirstName", oc."LastName"), ', ') FROM "EquipmentOrderDetail" d
               JOIN "Occupant" oc ON oc."ID" = d."OccupantID" WHERE d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted")::citext,
             o."PONumber", o."CashTotal", o."IsCashBilled", o."CreditTotal",
             (SELECT coalesce(sum(r."RefundAmount"), 0) FROM "RefundTransaction" r WHERE r."EquipmentOrderID" = o."ID" AND r."RefundTypeID" IN (3, 6)),
             o."IsRefundCash", o."IsCreditBilled",
             (SELECT coalesce(sum(r."RefundAmount"), 0) FROM "RefundTransaction" r WHERE r."EquipmentOrderID" = o."ID" AND r."RefundTypeID" = 1),
             o."IsRefundCredit", coalesce(o."IsCompanyOrder", false), o."IsPOCharged", coalesce(o."IsOnlineOrdered", false), o."IsDeclined",
             o."CapturePaymentTransactionDate", o."PrimaryOrderId"
      FROM (SELECT x AS id, row_number() OVER () AS n
            FROM "BillingOrderIDs"("IsTopSearch", "SearchText", "FromDate", "ToDate", "LocationIDs", "LocationID") x) p
      JOIN "EquipmentOrder" o ON o."ID" = p.id
      LEFT JOIN "Customer" c ON c."ID" = o."CustomerID"
      LEFT JOIN "Company" co ON co."ID" = o."CompanyID"
      WHERE p.n > coalesce("StartRowIndex", 0) AND p.n <= coalesce("StartRowIndex", 0) + 10
      ORDER BY p.n;
  END IF;
END $f$;

-- The billed orders and the company orders to print receipts for, with their operators (one a line,
-- "$#$" between) and whether each has signed on file, sorted by SortBy ("SigOnFile" the sign-on column).
DROP FUNCTION IF EXISTS "GetReceiptPrintingData"(boolean, citext, timestamp, timestamp, citext, integer, citext, citext);
CREATE FUNCTION "GetReceiptPrintingData"("IsTopSearch" boolean, "SearchText" citext, "FromDate" timestamp, "ToDate" timestamp, "LocationIDs" citext,
                                         "LocationID" integer, "SortBy" citext, "SortOrder" citext)
RETURNS TABLE ("OrderID" bigint, "FormatedOrderID" citext, "PayorName" citext, "AccountName" citext, "OperatorsName" citext, "SinOnFile" citext,
               "OccupantName" citext, "CashTotal" numeric, "CreditTotal" numeric, "IsComapnyOrder" boolean, "LocationName" citext, "PrimaryOrderId" bigint)
LANGUAGE plpgsql AS $f$
BEGIN
  RETURN QUERY EXECUTE $q$
    SELECT * FROM (
      SELECT o."ID" AS "OrderID", "OrderIDWithPrefix"(o."ID") AS "FormatedOrderID",
             nullif(concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName"), '')::citext AS "PayorName", co."AccountName",
             i.operators::citext AS "OperatorsName", i.signed::citext AS "SinOnFile", i.occupants::citext AS "OccupantName",
             o."CashTotal", o."CreditTotal", coalesce(o."IsCompanyOrder", false) AS "IsComapnyOrder", l."LocationName", o."PrimaryOrderId"
      FROM "BillingOrderIDs"($1, $2, $3, $4, $5, $6) x
      JOIN "EquipmentOrder" o ON o."ID" = x
      LEFT JOIN "Customer" c ON c."ID" = o."CustomerID"
      LEFT JOIN "Company" co ON co."ID" = o."CompanyID"
      LEFT JOIN "Location" l ON l."ID" = o."PickupLocationID"
      CROSS JOIN LATERAL (
        SELECT string_agg(concat_ws(' ', op."FirstName", op."LastName"), '$#$' ORDER BY d."ID") AS operators,
               string_agg(CASE WHEN d."IsSignOnFile" THEN 'Yes' ELSE 'No' END, '$#$' ORDER BY d."ID") AS signed,
               string_agg(DISTINCT concat_ws(' ', oc."FirstName", oc."LastName"), ', ') AS occupants
        FROM "EquipmentOrderDetail" d JOIN "Operator" op ON op."ID" = d."OperatorID" LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
        WHERE d."EquipmentOrderID" = o."ID" AND NOT d."IsDeleted") i
      WHERE coalesce(o."IsCompanyOrder", false) OR o."IsCashBilled" OR o."IsCreditBilled") r $q$
    || "OrderBy"(CASE WHEN lower("SortBy") = 'sigonfile' THEN 'SinOnFile' ELSE "SortBy" END, "SortOrder",
                 ARRAY['OrderID', 'FormatedOrderID', 'PayorName', 'AccountName', 'OperatorsName', 'SinOnFile', 'LocationName'], 'OrderID')
    USING "IsTopSearch", "SearchText", "FromDate", "ToDate", "LocationIDs", "LocationID";
END $f$;

-- "$10" off or "10%" off: an order item's promotion as the receipts show it (empty without one).
DROP FUNCTION IF EXISTS "PromotionText"(boolean, integer);
CREATE FUNCTION "PromotionText"(fixed boolean, figure integer) RETURNS citext
LANGUAGE sql IMMUTABLE AS $f$ SELECT (CASE WHEN figure IS NULL THEN '' WHEN fixed THEN '$' || figure ELSE figure || '%' END)::citext $f$;

-- The payor, card and rental site terms of a cash order for its receipt, with the device type of the
-- item given (else of its first item).
DROP FUNCTION IF EXISTS "CashOrderRecieptDetail"(bigint, bigint);
CREATE FUNCTION "CashOrderRecieptDetail"("OrderID" bigint, "OrderItemID" bigint)
RETURNS TABLE ("OrderID" bigint, "CustomerFullName" citext, "Address1" citext, "Address2" citext, "CityStateZip" citext, "PhoneNumber" citext,
               "TaxPercent" numeric, "CompanyName" citext, "Provided" citext, "Complaints" citext, "PercentageOff" integer, "EquipmentThrough" citext,
               "CreditCardAmount" numeric, "CreditCardNo" citext, "CreditCardName" citext, "CaptureTransID" citext, "CaptureAuthCode" citext,
               "AndItsAffiliates" citext, "RefundedText" citext, "DeviceTypeName" citext, "BounceBackOff" integer, "ShipAddress1" citext,
               "ShipAddress2" citext, "ShipCityStateZip" citext, "IsOnlineOrdered" boolean)
LANGUAGE sql AS $f$
  SELECT o."ID", concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName")::citext, c."BillAddress1", c."BillAddress2",
         nullif(concat_ws(' ', concat_ws(', ', nullif(c."BillCity", ''), coalesce(bs."Abbreviation", nullif(c."OtherBillState", ''))), c."BillZip"), '')::citext,
         coalesce(nullif(c."CellNumber", ''), c."HomeNumber"), o."PickupLocationTaxRate", l."CompanyName", l."ProvidedBy", l."Complaints",
         o."PercentageOff", l."EquipmentThrough",
         CASE WHEN o."IsCreditBilled" THEN o."CreditTotal" END, ('XXXX' || p."CardLastFourDigit")::citext, ct."CardTypeName",
         o."CapturePaymentTransactionID", o."CapturePaymentAuthCode", l."AndItsAffiliates",
         (CASE WHEN o."IsRefundCash" OR o."IsRefundCredit" THEN 'Refunded' END)::citext,
         (SELECT dt."DeviceTypeName" FROM "EquipmentOrderDetail" d JOIN "DeviceType" dt ON dt."ID" = d."DeviceTypeID"
           WHERE d."EquipmentOrderID" = o."ID" AND (d."ID" = $2 OR $2 IS NULL) ORDER BY d."ID" LIMIT 1),
         o."BounceBackOff", c."ShipAddress1", c."ShipAddress2",
         nullif(concat_ws(' ', concat_ws(', ', nullif(c."ShipCity", ''), coalesce(ss."Abbreviation", nullif(c."OtherShipState", ''))), c."ShipZip"), '')::citext,
         o."IsOnlineOrdered"
  FROM "EquipmentOrder" o
  LEFT JOIN "Customer" c ON c."ID" = o."CustomerID"
  LEFT JOIN "State" bs ON bs."ID" = c."BillStateID"
  LEFT JOIN "State" ss ON ss."ID" = c."ShipStateID"
  LEFT JOIN "Location" l ON l."ID" = o."PickupLocationID"
  LEFT JOIN "AuthorizedPaymentProfile" p ON p."ID" = o."CapturePaymentProfileID"
  LEFT JOIN "CardType" ct ON ct."ID" = p."CardTypeID"
  WHERE o."ID" = $1
$f$;

-- The company (account) of a comp order and the payor of its item given (else of its first item) for
-- its receipt, with the account's terms (the rental site's where the account has none).
DROP FUNCTION IF EXISTS "CompOrderRecieptDetail"(bigint, bigint);
CREATE FUNCTION "CompOrderRecieptDetail"("OrderID" bigint, "OrderItemID" bigint)
RETURNS TABLE ("OrderID" bigint, "Address1" citext, "Address2" citext, "CityStateZip" citext, "PhoneNumber" citext, "TaxPercent" numeric,
               "CompanyName" citext, "Provided" citext, "Complaints" citext, "PercentageOff" integer, "CustomerFullName" citext,
               "EquipmentThrough" citext, "AndItsAffiliates" citext, "CompFullName" citext, "CompAddress1" citext, "CompAddress2" citext,
               "CompCityStateZip" citext, "CompPhoneNumber" citext, "RefundedText" citext, "DeviceTypeName" citext, "IsOnlineOrdered" boolean)
LANGUAGE sql AS $f$
  SELECT o."ID", c."BillAddress1", c."BillAddress2",
         nullif(concat_ws(' ', concat_ws(', ', nullif(c."BillCity", ''), coalesce(bs."Abbreviation", nullif(c."OtherBillState", ''))), c."BillZip"), '')::citext,
         coalesce(nullif(c."CellNumber", ''), c."HomeNumber"), o."CompanyTaxRate", coalesce(co."CompanyName", l."CompanyName"),
         coalesce(co."ProvidedBy", l."ProvidedBy"), coalesce(co."Complaints", l."Complaints"), o."PercentageOff",
         nullif(concat_ws(' ', c."FirstName", nullif(c."MiddleName", ''), c."LastName"), '')::citext,
         coalesce(co."EquipmentThrough", l."EquipmentThrough"), coalesce(co."AndItsAffiliates", l."AndItsAffiliates"), co."AccountName",
         co."Address1", co."Address2",
         nullif(concat_ws(' ', concat_ws(', ', nullif(co."City", ''), coalesce(cs."Abbreviation", nullif(co."OtherState", ''))), co."Zip"), '')::citext,
         co."OfficePhoneNumber", (CASE WHEN o."IsRefundCash" THEN 'Refunded' ELSE '' END)::citext, dt."DeviceTypeName", o."IsOnlineOrdered"
  FROM "EquipmentOrder" o
  LEFT JOIN LATERAL (SELECT d."CustomerID", d."DeviceTypeID" FROM "EquipmentOrderDetail" d
                     WHERE d."EquipmentOrderID" = o."ID" AND (d."ID" = $2 OR $2 IS NULL) ORDER BY d."ID" LIMIT 1) i ON true
  LEFT JOIN "DeviceType" dt ON dt."ID" = i."DeviceTypeID"
  LEFT JOIN "Customer" c ON c."ID" = coalesce(o."CustomerID", i."CustomerID")
  LEFT JOIN "State" bs ON bs."ID" = c."BillStateID"
  LEFT JOIN "Company" co ON co."ID" = o."CompanyID"
  LEFT JOIN "State" cs ON cs."ID" = co."StateID"
  LEFT JOIN "Location" l ON l."ID" = o."PickupLocationID"
  WHERE o."ID" = $1
$f$;

-- The live items of a cash order (the one given, else all) for its receipt, with the order's rental site.
DROP FUNCTION IF EXISTS "CashOrderItemRecieptDetail"(bigint, bigint);
CREATE FUNCTION "CashOrderItemRecieptDetail"("OrderID" bigint, "OrderItemID" bigint)
RETURNS TABLE ("OrderID" bigint, "OrderItemID" bigint, "RentalType" citext, "OperatorName" citext, "OperatorOccupantName" citext, "Note" citext,
               "ArrivalDate" timestamp, "DepartureDate" timestamp, "PromotionFigure" citext, "PromotionType" boolean, "Price" numeric, "ExtPrice" numeric,
               "LocationName" citext, "IsSignOnFile" boolean, "DeviceTypeID" integer, "DeviceTypeName" citext)
LANGUAGE sql AS $f$
  SELECT o."ID", d."ID", bp."ItemName", concat_ws(' ', op."FirstName", op."LastName")::citext,
         (concat_ws(' ', op."FirstName", op."LastName") || coalesce(' / ' || concat_ws(' ', oc."FirstName", oc."LastName"), ''))::citext,
         d."Note", d."ArrivalDate", d."DepartureDate", "PromotionText"(d."PromotionType", d."PromotionFigure"), d."PromotionType",
         round(d."Price", 2), round(d."ExtPrice", 2), l."LocationName", d."IsSignOnFile", d."DeviceTypeID", dt."DeviceTypeName"
  FROM "EquipmentOrderDetail" d
  JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
  JOIN "Location" l ON l."ID" = o."PickupLocationID"
  JOIN "DeviceType" dt ON dt."ID" = d."DeviceTypeID"
  LEFT JOIN "BillingProfile" bp ON bp."ID" = d."BillingProfileID"
  LEFT JOIN "Operator" op ON op."ID" = d."OperatorID"
  LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
  WHERE o."ID" = $1 AND (d."ID" = $2 OR $2 IS NULL) AND NOT d."IsDeleted"
  ORDER BY d."ID"
$f$;

-- The live items of a comp order (the one given, else all) for its receipt, with their compor.
DROP FUNCTION IF EXISTS "CompOrderItemRecieptDetail"(bigint, bigint);
CREATE FUNCTION "CompOrderItemRecieptDetail"("OrderID" bigint, "OrderItemID" bigint)
RETURNS TABLE ("OrderID" bigint, "OrderItemID" bigint, "RentalType" citext, "OperatorName" citext, "OperatorOccupantName" citext, "LocationName" citext,
               "IsSignOnFile" boolean, "ArrivalDate" timestamp, "DepartureDate" timestamp, "Compor" citext, "DeviceTypeID" integer, "DeviceTypeName" citext)
LANGUAGE sql AS $f$
  SELECT o."ID", d."ID", bp."ItemName", concat_ws(' ', op."FirstName", op."LastName")::citext,
         (concat_ws(' ', op."FirstName", op."LastName") || coalesce(' / ' || concat_ws(' ', oc."FirstName", oc."LastName"), ''))::citext,
         l."LocationName", d."IsSignOnFile", d."ArrivalDate", d."DepartureDate",
         coalesce(nullif(concat_ws(' ', cr."FirstName", cr."LastName"), ''), d."Compor")::citext, d."DeviceTypeID", dt."DeviceTypeName"
  FROM "EquipmentOrderDetail" d
  JOIN "EquipmentOrder" o ON o."ID" = d."EquipmentOrderID"
  JOIN "Location" l ON l."ID" = o."PickupLocationID"
  JOIN "DeviceType" dt ON dt."ID" = d."DeviceTypeID"
  LEFT JOIN "BillingProfile" bp ON bp."ID" = d."BillingProfileID"
  LEFT JOIN "Operator" op ON op."ID" = d."OperatorID"
  LEFT JOIN "Occupant" oc ON oc."ID" = d."OccupantID"
  LEFT JOIN "Compor" cr ON cr."ID" = d."ComporID"
  WHERE o."ID" = $1 AND (d."ID" = $2 OR $2 IS NULL) AND NOT d."IsDeleted"
  ORDER BY d."ID"
$f$;
