/*
 * Gives the program one Entity Framework ObjectContext over the LANVOLIOEntities model, and all
 * queries and inserts for the listed entity types go through it. Each constructor picks where the
 * connection comes from, fixes the default container name and turns lazy loading on. Each set
 * property builds its ObjectSet by name on the first read, caches it in a private field and
 * returns that same object for the life of the context. The AddTo methods put new objects into a
 * named set, where they stay Added until SaveChanges inserts them. Change tracking, the cached
 * sets and the connection all belong to one context instance, which is not thread-safe and should
 * be disposed after use.
 */
#pragma warning disable 1591

namespace LANVOLIO.DAL
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    public partial class LANVOLIOEntities : ObjectContext
    {
        /// <summary>
        /// The first argument looks up the connection string named LANVOLIOEntities in the application's
        /// configuration file. The second is the default container name, which every unqualified
        /// set name in this class, such as "CardTypes", is resolved against. It must match the
        /// entity container in the model, or every set property and AddTo method fails on first
        /// use.
        /// </summary>
        public LANVOLIOEntities()
            : base("name=LANVOLIOEntities", "LANVOLIOEntities")
        {
            // With lazy loading on, the first read of an unloaded navigation property runs its own
            // query on this context. A loop over 50 parents that reads one such property can run
            // 50 extra queries. Reads made after the context is disposed fail instead of loading.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Takes either a complete entity connection string, holding metadata, provider and
        /// provider connection string, or the "name=..." form that looks one up in configuration.
        /// The container name is still fixed to LANVOLIOEntities.
        /// </summary>
        public LANVOLIOEntities(string connectionString)
            : base(connectionString, "LANVOLIOEntities")
        {
            // The constructors share no common initializer, so each one sets lazy loading itself.
            // A new constructor must repeat this line, or its contexts leave related objects
            // unloaded until a query's Include or an explicit Load asks for them.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// The caller keeps ownership of the connection passed in. Disposing this context does not
        /// dispose it, so the caller must close and dispose it afterwards. Its metadata must
        /// describe a container named LANVOLIOEntities, or the set names below cannot be resolved.
        /// </summary>
        public LANVOLIOEntities(System.Data.Entity.Core.EntityClient.EntityConnection connection)
            : base(connection, "LANVOLIOEntities")
        {
            // Lazy loads that happen later reuse the caller's connection. If the caller closes or
            // disposes that connection while entities from this context are still in use, those
            // loads fail.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        #region Partial Methods
        /// <summary>
        /// A partial void method with no body here. Another part of this partial class may
        /// implement it as a hook. Without an implementation, a call to it has no effect.
        /// </summary>
        partial void OnContextCreated();
        #endregion

        /// <summary>
        /// Cache for the CardTypes property. It stays null until the first read and then holds one
        /// ObjectSet for the life of this context, so all callers share that object and any
        /// MergeOption set on it.
        /// </summary>
        private System.Data.Entity.Core.Objects.ObjectSet<CardType> _CardTypes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<CardType> CardTypes
        {
            get {
                // Null means the set has not been built yet. On the first read the field is null,
                // so CreateObjectSet runs and the result is stored. On the second read the field
                // is non-null, and the cached object is returned without building anything.
                if (_CardTypes == null)
                {
                    // CreateObjectSet qualifies the bare name with the default container, so
                    // "CardTypes" resolves as LANVOLIOEntities.CardTypes. If the model has no such
                    // set, or its element type is not CardType, this getter throws on its first
                    // read, not when the context is constructed.
                    _CardTypes = base.CreateObjectSet<CardType>("CardTypes");
                }
                // Queries built from the returned set are deferred. They run against the database
                // only when enumerated, and each enumeration runs them again.
                return _CardTypes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DeviceStyle> _DeviceStyles;
        
        /// <summary>
        /// This getter and every set property after it follow the CardTypes pattern: build once by
        /// set name, cache in the matching field, then return the cached set.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<DeviceStyle> DeviceStyles
        {
            get {
                if (_DeviceStyles == null)
                {
                    // The string has to match the entity set name in the model, not the property
                    // name. The two happen to be equal here, but renaming the property leaves the
                    // lookup unchanged, while editing the string breaks it.
                    _DeviceStyles = base.CreateObjectSet<DeviceStyle>("DeviceStyles");
                }
                return _DeviceStyles;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<EquipmentColor> _EquipmentColors;
        
        public System.Data.Entity.Core.Objects.ObjectSet<EquipmentColor> EquipmentColors
        {
            get {
                if (_EquipmentColors == null)
                {
                    // Entities read through this set are tracked by the context. Reading the same
                    // row again returns the tracked object with its in-memory values, even unsaved
                    // ones, because the default merge option does not overwrite tracked entities.
                    _EquipmentColors = base.CreateObjectSet<EquipmentColor>("EquipmentColors");
                }
                return _EquipmentColors;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<LocationConfiguration> _LocationConfigurations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<LocationConfiguration> LocationConfigurations
        {
            get {
                if (_LocationConfigurations == null)
                {
                    // Calling DeleteObject on this set only marks an entity as Deleted. The row
                    // stays in the database until SaveChanges runs.
                    _LocationConfigurations = base.CreateObjectSet<LocationConfiguration>("LocationConfigurations");
                }
                return _LocationConfigurations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<LocationType> _LocationTypes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<LocationType> LocationTypes
        {
            get {
                if (_LocationTypes == null)
                {
                    // Attach on this set brings in an existing entity as Unchanged, with its key
                    // already set. After that, SaveChanges writes only the changes made after
                    // attaching.
                    _LocationTypes = base.CreateObjectSet<LocationType>("LocationTypes");
                }
                return _LocationTypes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<PaymentMethod> _PaymentMethods;
        
        public System.Data.Entity.Core.Objects.ObjectSet<PaymentMethod> PaymentMethods
        {
            get {
                if (_PaymentMethods == null)
                {
                    // AddObject on this set and Attach differ in what SaveChanges does: an added
                    // entity becomes an INSERT, while an attached one produces nothing until it is
                    // modified.
                    _PaymentMethods = base.CreateObjectSet<PaymentMethod>("PaymentMethods");
                }
                return _PaymentMethods;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<SecurityQuestion> _SecurityQuestions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<SecurityQuestion> SecurityQuestions
        {
            get {
                if (_SecurityQuestions == null)
                {
                    // Queries through this set read the database, not pending changes. An entity
                    // added with AddObject but not yet saved is not returned by a LINQ query over
                    // the set.
                    _SecurityQuestions = base.CreateObjectSet<SecurityQuestion>("SecurityQuestions");
                }
                return _SecurityQuestions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<State> _States;
        
        public System.Data.Entity.Core.Objects.ObjectSet<State> States
        {
            get {
                if (_States == null)
                {
                    // The cached set belongs to this context only. A new context builds its own
                    // set on the first read, so a set or a query built from it should not be kept
                    // and used after this context is disposed.
                    _States = base.CreateObjectSet<State>("States");
                }
                return _States;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<UserAccessLevel> _UserAccessLevels;
        
        public System.Data.Entity.Core.Objects.ObjectSet<UserAccessLevel> UserAccessLevels
        {
            get {
                if (_UserAccessLevels == null)
                {
                    // Materializing a query over this set registers each row under its entity key.
                    // If a later query returns a row with the same key, the first object is reused
                    // instead of creating a second one.
                    _UserAccessLevels = base.CreateObjectSet<UserAccessLevel>("UserAccessLevels");
                }
                return _UserAccessLevels;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<UserRentalSiteAssignment> _UserRentalSiteAssignments;
        
        public System.Data.Entity.Core.Objects.ObjectSet<UserRentalSiteAssignment> UserRentalSiteAssignments
        {
            get {
                if (_UserRentalSiteAssignments == null)
                {
                    // The literal holds only the set name. CreateObjectSet also accepts the
                    // container-qualified form, such as
                    // LANVOLIOEntities.UserRentalSiteAssignments, which resolves to the same set.
                    _UserRentalSiteAssignments = base.CreateObjectSet<UserRentalSiteAssignment>("UserRentalSiteAssignments");
                }
                return _UserRentalSiteAssignments;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<OrderReceiptLog> _OrderReceiptLogs;
        
        public System.Data.Entity.Core.Objects.ObjectSet<OrderReceiptLog> OrderReceiptLogs
        {
            get {
                if (_OrderReceiptLogs == null)
                {
                    // A query from this set with MergeOption.NoTracking returns entities the
                    // context does not track. Changes to those entities are not saved unless they
                    // are attached first.
                    _OrderReceiptLogs = base.CreateObjectSet<OrderReceiptLog>("OrderReceiptLogs");
                }
                return _OrderReceiptLogs;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<MobilityDeviceStyle> _MobilityDeviceStyles;
        
        public System.Data.Entity.Core.Objects.ObjectSet<MobilityDeviceStyle> MobilityDeviceStyles
        {
            get {
                if (_MobilityDeviceStyles == null)
                {
                    // Reading this property costs nothing beyond the first call. Building the set
                    // does not touch the database; only enumerating a query does.
                    _MobilityDeviceStyles = base.CreateObjectSet<MobilityDeviceStyle>("MobilityDeviceStyles");
                }
                return _MobilityDeviceStyles;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<LockOrderProcess> _LockOrderProcesses;
        
        public System.Data.Entity.Core.Objects.ObjectSet<LockOrderProcess> LockOrderProcesses
        {
            get {
                if (_LockOrderProcesses == null)
                {
                    // The model's set name uses the -es plural. The literal has to keep that exact
                    // spelling to resolve.
                    _LockOrderProcesses = base.CreateObjectSet<LockOrderProcess>("LockOrderProcesses");
                }
                return _LockOrderProcesses;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<QBBatchSyncData> _QBBatchSyncDatas;
        
        public System.Data.Entity.Core.Objects.ObjectSet<QBBatchSyncData> QBBatchSyncDatas
        {
            get {
                if (_QBBatchSyncDatas == null)
                {
                    // "QBBatchSyncDatas" is the model's set name as it stands. Changing it to
                    // another plural here alone breaks the lookup on the first read.
                    _QBBatchSyncDatas = base.CreateObjectSet<QBBatchSyncData>("QBBatchSyncDatas");
                }
                return _QBBatchSyncDatas;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<QBErrorLog> _QBErrorLogs;
        
        public System.Data.Entity.Core.Objects.ObjectSet<QBErrorLog> QBErrorLogs
        {
            get {
                if (_QBErrorLogs == null)
                {
                    // Like every getter here, this one does no validation of its own. Any error in
                    // the name surfaces from CreateObjectSet the first time the property is read.
                    _QBErrorLogs = base.CreateObjectSet<QBErrorLog>("QBErrorLogs");
                }
                return _QBErrorLogs;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<QBOrderBalanceExchangeLog> _QBOrderBalanceExchangeLogs;
        
        public System.Data.Entity.Core.Objects.ObjectSet<QBOrderBalanceExchangeLog> QBOrderBalanceExchangeLogs
        {
            get {
                if (_QBOrderBalanceExchangeLogs == null)
                {
                    // The long literal has to match the model letter for letter, case included. A
                    // mismatch shows up only when code first reads this property, so it can go
                    // unnoticed until that path runs.
                    _QBOrderBalanceExchangeLogs = base.CreateObjectSet<QBOrderBalanceExchangeLog>("QBOrderBalanceExchangeLogs");
                }
                return _QBOrderBalanceExchangeLogs;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<InventoryWithEnventoryID> _InventoryWithEnventoryIDs;
        
        public System.Data.Entity.Core.Objects.ObjectSet<InventoryWithEnventoryID> InventoryWithEnventoryIDs
        {
            get {
                if (_InventoryWithEnventoryIDs == null)
                {
                    // InventoryWithEnventoryIDs is spelled exactly as in the model. The type name
                    // and the set name both have to stay as they are for this lookup to resolve.
                    _InventoryWithEnventoryIDs = base.CreateObjectSet<InventoryWithEnventoryID>("InventoryWithEnventoryIDs");
                }
                return _InventoryWithEnventoryIDs;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<InventoryNote> _InventoryNotes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<InventoryNote> InventoryNotes
        {
            get {
                if (_InventoryNotes == null)
                {
                    // InventoryNotes is a separate set with its own cache from Inventories.
                    // Reading one never builds or loads the other.
                    _InventoryNotes = base.CreateObjectSet<InventoryNote>("InventoryNotes");
                }
                return _InventoryNotes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<AccessoryType> _AccessoryTypes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<AccessoryType> AccessoryTypes
        {
            get {
                if (_AccessoryTypes == null)
                {
                    // Every set in this class is built on demand. A context that only touches
                    // AccessoryTypes never builds the sets it does not read.
                    _AccessoryTypes = base.CreateObjectSet<AccessoryType>("AccessoryTypes");
                }
                return _AccessoryTypes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<CustomerShortInfo> _CustomerShortInfoes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<CustomerShortInfo> CustomerShortInfoes
        {
            get {
                if (_CustomerShortInfoes == null)
                {
                    // The set name ends in -oes, as OperatorShortInfoes does further down. Both
                    // follow the model rather than English plural rules, so they must not be
                    // corrected here alone.
                    _CustomerShortInfoes = base.CreateObjectSet<CustomerShortInfo>("CustomerShortInfoes");
                }
                return _CustomerShortInfoes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<RefundTransaction> _RefundTransactions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<RefundTransaction> RefundTransactions
        {
            get {
                if (_RefundTransactions == null)
                {
                    // Changes to entities from this set stay in memory until SaveChanges. If
                    // SaveChanges throws, the tracked changes remain pending, and a retry on the
                    // same context sends them again.
                    _RefundTransactions = base.CreateObjectSet<RefundTransaction>("RefundTransactions");
                }
                return _RefundTransactions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<OperatorSignOnFile> _OperatorSignOnFiles;
        
        public System.Data.Entity.Core.Objects.ObjectSet<OperatorSignOnFile> OperatorSignOnFiles
        {
            get {
                if (_OperatorSignOnFiles == null)
                {
                    // OperatorSignOnFiles and SignOnFileLocations are separate sets. Related rows
                    // reach each other through navigation properties on the entity types, which
                    // lazy loading fills in on first access.
                    _OperatorSignOnFiles = base.CreateObjectSet<OperatorSignOnFile>("OperatorSignOnFiles");
                }
                return _OperatorSignOnFiles;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<SignOnFileLocation> _SignOnFileLocations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<SignOnFileLocation> SignOnFileLocations
        {
            get {
                if (_SignOnFileLocations == null)
                {
                    // A navigation property read through an entity from this set loads from the
                    // same context and connection, so it needs the context to still be open.
                    _SignOnFileLocations = base.CreateObjectSet<SignOnFileLocation>("SignOnFileLocations");
                }
                return _SignOnFileLocations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<LocationReceiptTemplate> _LocationReceiptTemplates;
        
        public System.Data.Entity.Core.Objects.ObjectSet<LocationReceiptTemplate> LocationReceiptTemplates
        {
            get {
                if (_LocationReceiptTemplates == null)
                {
                    // LocationReceiptTemplates and ReceiptTemplates are separate sets with
                    // separate caches. Reading one never builds the other.
                    _LocationReceiptTemplates = base.CreateObjectSet<LocationReceiptTemplate>("LocationReceiptTemplates");
                }
                return _LocationReceiptTemplates;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<ReceiptTemplate> _ReceiptTemplates;
        
        public System.Data.Entity.Core.Objects.ObjectSet<ReceiptTemplate> ReceiptTemplates
        {
            get {
                if (_ReceiptTemplates == null)
                {
                    // Querying this set with LINQ needs a translatable expression. Calls to
                    // arbitrary .NET methods inside the query fail when it is enumerated, not when
                    // it is built.
                    _ReceiptTemplates = base.CreateObjectSet<ReceiptTemplate>("ReceiptTemplates");
                }
                return _ReceiptTemplates;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Company> _Companies;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Company> Companies
        {
            get {
                if (_Companies == null)
                {
                    // Companies is the irregular plural of Company, and the set name in the model
                    // follows it.
                    _Companies = base.CreateObjectSet<Company>("Companies");
                }
                return _Companies;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Location> _Locations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Location> Locations
        {
            get {
                if (_Locations == null)
                {
                    // The Location type and this Locations property share a stem, not a name, so
                    // both can be referred to unqualified inside this class.
                    _Locations = base.CreateObjectSet<Location>("Locations");
                }
                return _Locations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<QBExchangeHistoryData> _QBExchangeHistoryDatas;
        
        public System.Data.Entity.Core.Objects.ObjectSet<QBExchangeHistoryData> QBExchangeHistoryDatas
        {
            get {
                if (_QBExchangeHistoryDatas == null)
                {
                    // Like the other sets, this one keeps entities loaded into the context until
                    // the context is disposed. A long-lived context therefore grows with every row
                    // it reads.
                    _QBExchangeHistoryDatas = base.CreateObjectSet<QBExchangeHistoryData>("QBExchangeHistoryDatas");
                }
                return _QBExchangeHistoryDatas;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<AuthorizedPaymentProfile> _AuthorizedPaymentProfiles;
        
        public System.Data.Entity.Core.Objects.ObjectSet<AuthorizedPaymentProfile> AuthorizedPaymentProfiles
        {
            get {
                if (_AuthorizedPaymentProfiles == null)
                {
                    // Reading the set property is enough to query. Entities added to this set stay
                    // unsaved until a SaveChanges call on this same context.
                    _AuthorizedPaymentProfiles = base.CreateObjectSet<AuthorizedPaymentProfile>("AuthorizedPaymentProfiles");
                }
                return _AuthorizedPaymentProfiles;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<CustomerPickupLocation> _CustomerPickupLocations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<CustomerPickupLocation> CustomerPickupLocations
        {
            get {
                if (_CustomerPickupLocations == null)
                {
                    // The set name matches the property name exactly, so code that builds Entity
                    // SQL strings can use CustomerPickupLocations as the set name too.
                    _CustomerPickupLocations = base.CreateObjectSet<CustomerPickupLocation>("CustomerPickupLocations");
                }
                return _CustomerPickupLocations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<LocationCategory> _LocationCategories;
        
        public System.Data.Entity.Core.Objects.ObjectSet<LocationCategory> LocationCategories
        {
            get {
                if (_LocationCategories == null)
                {
                    // LocationCategories uses the -ies plural. Each literal is written out in
                    // full, so a typo shows up only when this getter first runs.
                    _LocationCategories = base.CreateObjectSet<LocationCategory>("LocationCategories");
                }
                return _LocationCategories;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Promotion> _Promotions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Promotion> Promotions
        {
            get {
                if (_Promotions == null)
                {
                    // All entities queried through this set share this context's identity map with
                    // the other sets. One Promotion row yields at most one tracked object per
                    // context.
                    _Promotions = base.CreateObjectSet<Promotion>("Promotions");
                }
                return _Promotions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<PickupInstruction> _PickupInstructions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<PickupInstruction> PickupInstructions
        {
            get {
                if (_PickupInstructions == null)
                {
                    // The element type and the literal are named alike but are checked separately.
                    // The generic argument has to be the type the model maps to
                    // PickupInstructions.
                    _PickupInstructions = base.CreateObjectSet<PickupInstruction>("PickupInstructions");
                }
                return _PickupInstructions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DeviceProperty> _DeviceProperties;
        
        public System.Data.Entity.Core.Objects.ObjectSet<DeviceProperty> DeviceProperties
        {
            get {
                if (_DeviceProperties == null)
                {
                    // DeviceProperties and DevicePropertyOptions are two sets. Which options
                    // belong to which property is defined by the entity types, not by anything
                    // here.
                    _DeviceProperties = base.CreateObjectSet<DeviceProperty>("DeviceProperties");
                }
                return _DeviceProperties;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DevicePropertyOption> _DevicePropertyOptions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<DevicePropertyOption> DevicePropertyOptions
        {
            get {
                if (_DevicePropertyOptions == null)
                {
                    // The set is cached per context. Filtering through a query does not change the
                    // cached set, so different queries on it do not interfere.
                    _DevicePropertyOptions = base.CreateObjectSet<DevicePropertyOption>("DevicePropertyOptions");
                }
                return _DevicePropertyOptions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<ComporAccountDetail> _ComporAccountDetails;
        
        public System.Data.Entity.Core.Objects.ObjectSet<ComporAccountDetail> ComporAccountDetails
        {
            get {
                if (_ComporAccountDetails == null)
                {
                    // The literal is the model's set name for ComporAccountDetail as it stands.
                    _ComporAccountDetails = base.CreateObjectSet<ComporAccountDetail>("ComporAccountDetails");
                }
                return _ComporAccountDetails;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<PickupLocationConfiguration> _PickupLocationConfigurations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<PickupLocationConfiguration> PickupLocationConfigurations
        {
            get {
                if (_PickupLocationConfigurations == null)
                {
                    // Pending changes to entities read here are all written in one SaveChanges
                    // call, together with changes to every other set tracked by this context.
                    _PickupLocationConfigurations = base.CreateObjectSet<PickupLocationConfiguration>("PickupLocationConfigurations");
                }
                return _PickupLocationConfigurations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<BillingProfileDetails> _BillingProfileDetails;
        
        /// <summary>
        /// In an expression inside this class, a bare BillingProfileDetails means this property,
        /// not the entity type. Static members of the entity type therefore need the LANVOLIO.DAL prefix
        /// here. Renaming either one breaks that split silently wherever the other name was meant.
        /// </summary>
        public System.Data.Entity.Core.Objects.ObjectSet<BillingProfileDetails> BillingProfileDetails
        {
            get {
                if (_BillingProfileDetails == null)
                {
                    // Here the set name, the property name and the entity type are all
                    // BillingProfileDetails. The string refers to the set, and the generic
                    // argument refers to the type.
                    _BillingProfileDetails = base.CreateObjectSet<BillingProfileDetails>("BillingProfileDetails");
                }
                return _BillingProfileDetails;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<BillingProfilePriceDescription> _BillingProfilePriceDescriptions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<BillingProfilePriceDescription> BillingProfilePriceDescriptions
        {
            get {
                if (_BillingProfilePriceDescriptions == null)
                {
                    // Like its neighbours, this getter builds the set lazily, so using only
                    // BillingProfiles never resolves this name.
                    _BillingProfilePriceDescriptions = base.CreateObjectSet<BillingProfilePriceDescription>("BillingProfilePriceDescriptions");
                }
                return _BillingProfilePriceDescriptions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<AccessoryTypeRestriction> _AccessoryTypeRestrictions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<AccessoryTypeRestriction> AccessoryTypeRestrictions
        {
            get {
                if (_AccessoryTypeRestrictions == null)
                {
                    // A wrong literal would not break other properties. Each getter resolves only
                    // its own name, and only on the first read.
                    _AccessoryTypeRestrictions = base.CreateObjectSet<AccessoryTypeRestriction>("AccessoryTypeRestrictions");
                }
                return _AccessoryTypeRestrictions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<BillingProfile> _BillingProfiles;
        
        public System.Data.Entity.Core.Objects.ObjectSet<BillingProfile> BillingProfiles
        {
            get {
                if (_BillingProfiles == null)
                {
                    // BillingProfiles is resolved separately from BillingProfileDetails and
                    // BillingProfilePriceDescriptions, even though their names share a prefix.
                    _BillingProfiles = base.CreateObjectSet<BillingProfile>("BillingProfiles");
                }
                return _BillingProfiles;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DestinationConfiguration> _DestinationConfigurations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<DestinationConfiguration> DestinationConfigurations
        {
            get {
                if (_DestinationConfigurations == null)
                {
                    // A query over this set is translated by the provider taken from the
                    // connection chosen at construction.
                    _DestinationConfigurations = base.CreateObjectSet<DestinationConfiguration>("DestinationConfigurations");
                }
                return _DestinationConfigurations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<LANVOLIOSetting> _LANVOLIOSettings;
        
        public System.Data.Entity.Core.Objects.ObjectSet<LANVOLIOSetting> LANVOLIOSettings
        {
            get {
                if (_LANVOLIOSettings == null)
                {
                    // LANVOLIOSettings is one set among the others. Rows read from it are tracked
                    // like any entity and are saved back only through SaveChanges.
                    _LANVOLIOSettings = base.CreateObjectSet<LANVOLIOSetting>("LANVOLIOSettings");
                }
                return _LANVOLIOSettings;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<CustomerDocument> _CustomerDocuments;
        
        public System.Data.Entity.Core.Objects.ObjectSet<CustomerDocument> CustomerDocuments
        {
            get {
                if (_CustomerDocuments == null)
                {
                    // Entities from this set can hold large column values. Each one stays in
                    // memory for as long as the context tracks it.
                    _CustomerDocuments = base.CreateObjectSet<CustomerDocument>("CustomerDocuments");
                }
                return _CustomerDocuments;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<EquipmentReturnTime> _EquipmentReturnTimes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<EquipmentReturnTime> EquipmentReturnTimes
        {
            get {
                if (_EquipmentReturnTimes == null)
                {
                    // The set is built the same way as the others. The entity's key, as the model
                    // defines it, decides identity in the context's tracking.
                    _EquipmentReturnTimes = base.CreateObjectSet<EquipmentReturnTime>("EquipmentReturnTimes");
                }
                return _EquipmentReturnTimes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<SameDayReservation> _SameDayReservations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<SameDayReservation> SameDayReservations
        {
            get {
                if (_SameDayReservations == null)
                {
                    // Queries against this set see committed database rows as of execution time.
                    // Enumerating a query later can return different rows.
                    _SameDayReservations = base.CreateObjectSet<SameDayReservation>("SameDayReservations");
                }
                return _SameDayReservations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<CMSTemplate> _CMSTemplates;
        
        public System.Data.Entity.Core.Objects.ObjectSet<CMSTemplate> CMSTemplates
        {
            get {
                if (_CMSTemplates == null)
                {
                    // CMSTemplates keeps the capitalised prefix from the model. The literal's case
                    // has to match it.
                    _CMSTemplates = base.CreateObjectSet<CMSTemplate>("CMSTemplates");
                }
                return _CMSTemplates;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DeviceTypeTermCondition> _DeviceTypeTermConditions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<DeviceTypeTermCondition> DeviceTypeTermConditions
        {
            get {
                if (_DeviceTypeTermConditions == null)
                {
                    // The set name follows the model's plural, with the final word pluralized, and
                    // has to stay as written.
                    _DeviceTypeTermConditions = base.CreateObjectSet<DeviceTypeTermCondition>("DeviceTypeTermConditions");
                }
                return _DeviceTypeTermConditions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<EquipmentOrderDeviceProperty> _EquipmentOrderDeviceProperties;
        
        public System.Data.Entity.Core.Objects.ObjectSet<EquipmentOrderDeviceProperty> EquipmentOrderDeviceProperties
        {
            get {
                if (_EquipmentOrderDeviceProperties == null)
                {
                    // EquipmentOrderDeviceProperties is separate from DeviceProperties. A row in
                    // one does not appear in a query over the other.
                    _EquipmentOrderDeviceProperties = base.CreateObjectSet<EquipmentOrderDeviceProperty>("EquipmentOrderDeviceProperties");
                }
                return _EquipmentOrderDeviceProperties;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<VideoMaster> _VideoMasters;
        
        public System.Data.Entity.Core.Objects.ObjectSet<VideoMaster> VideoMasters
        {
            get {
                if (_VideoMasters == null)
                {
                    // The set is resolved the first time it is read, like every property in this
                    // class.
                    _VideoMasters = base.CreateObjectSet<VideoMaster>("VideoMasters");
                }
                return _VideoMasters;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DeviceVideoMapping> _DeviceVideoMappings;
        
        public System.Data.Entity.Core.Objects.ObjectSet<DeviceVideoMapping> DeviceVideoMappings
        {
            get {
                if (_DeviceVideoMappings == null)
                {
                    // Mapping rows are reached here as a set of their own. Lazy loading can also
                    // reach them from related entities that expose them as navigation properties.
                    _DeviceVideoMappings = base.CreateObjectSet<DeviceVideoMapping>("DeviceVideoMappings");
                }
                return _DeviceVideoMappings;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<GPSTrackingMaster> _GPSTrackingMasters;
        
        public System.Data.Entity.Core.Objects.ObjectSet<GPSTrackingMaster> GPSTrackingMasters
        {
            get {
                if (_GPSTrackingMasters == null)
                {
                    // The literal keeps the GPS prefix in capitals, as in the model.
                    _GPSTrackingMasters = base.CreateObjectSet<GPSTrackingMaster>("GPSTrackingMasters");
                }
                return _GPSTrackingMasters;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DocumentVersioning> _DocumentVersionings;
        
        public System.Data.Entity.Core.Objects.ObjectSet<DocumentVersioning> DocumentVersionings
        {
            get {
                if (_DocumentVersionings == null)
                {
                    // DocumentVersionings is the model's set name as it stands. Changing the
                    // string alone breaks the lookup.
                    _DocumentVersionings = base.CreateObjectSet<DocumentVersioning>("DocumentVersionings");
                }
                return _DocumentVersionings;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DriverParentalLocationMapping> _DriverParentalLocationMappings;
        
        public System.Data.Entity.Core.Objects.ObjectSet<DriverParentalLocationMapping> DriverParentalLocationMappings
        {
            get {
                if (_DriverParentalLocationMappings == null)
                {
                    // The property and field names repeat the set name, so a search for the
                    // literal finds both its cache and its use.
                    _DriverParentalLocationMappings = base.CreateObjectSet<DriverParentalLocationMapping>("DriverParentalLocationMappings");
                }
                return _DriverParentalLocationMappings;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<LocationRestriction> _LocationRestrictions;
        
        public System.Data.Entity.Core.Objects.ObjectSet<LocationRestriction> LocationRestrictions
        {
            get {
                if (_LocationRestrictions == null)
                {
                    // Entities from this set follow the same tracking and save rules as every
                    // other set of this context.
                    _LocationRestrictions = base.CreateObjectSet<LocationRestriction>("LocationRestrictions");
                }
                return _LocationRestrictions;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<User> _Users;
        
        public System.Data.Entity.Core.Objects.ObjectSet<User> Users
        {
            get {
                if (_Users == null)
                {
                    // Users is built by name on demand. A typo in a query's filter fails at
                    // enumeration, while a typo in this literal fails on the first read.
                    _Users = base.CreateObjectSet<User>("Users");
                }
                return _Users;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<ElectronicAttestation> _ElectronicAttestations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<ElectronicAttestation> ElectronicAttestations
        {
            get {
                if (_ElectronicAttestations == null)
                {
                    // Entities added through this set stay Added until SaveChanges succeeds. Their
                    // store-generated values are filled in only after the insert.
                    _ElectronicAttestations = base.CreateObjectSet<ElectronicAttestation>("ElectronicAttestations");
                }
                return _ElectronicAttestations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<OperatorShortInfo> _OperatorShortInfoes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<OperatorShortInfo> OperatorShortInfoes
        {
            get {
                if (_OperatorShortInfoes == null)
                {
                    // The -oes spelling matches CustomerShortInfoes and comes from the model.
                    _OperatorShortInfoes = base.CreateObjectSet<OperatorShortInfo>("OperatorShortInfoes");
                }
                return _OperatorShortInfoes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Log4NetLogger> _Log4NetLogger;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Log4NetLogger> Log4NetLogger
        {
            get {
                if (_Log4NetLogger == null)
                {
                    // Unlike most sets here, this name is singular: the property, the field and
                    // the literal are all Log4NetLogger. Pluralizing the literal to fit the
                    // pattern breaks the lookup unless the model changes too.
                    _Log4NetLogger = base.CreateObjectSet<Log4NetLogger>("Log4NetLogger");
                }
                return _Log4NetLogger;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<CustomerBlackListLog> _CustomerBlackListLogs;
        
        public System.Data.Entity.Core.Objects.ObjectSet<CustomerBlackListLog> CustomerBlackListLogs
        {
            get {
                if (_CustomerBlackListLogs == null)
                {
                    // The literal keeps BlackList with a capital L, as the model's set name does.
                    _CustomerBlackListLogs = base.CreateObjectSet<CustomerBlackListLog>("CustomerBlackListLogs");
                }
                return _CustomerBlackListLogs;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Compor> _Compors;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Compor> Compors
        {
            get {
                if (_Compors == null)
                {
                    // Compors is the literal set name for the Compor type, used as it stands.
                    _Compors = base.CreateObjectSet<Compor>("Compors");
                }
                return _Compors;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<MaintenanceForm> _MaintenanceForms;
        
        public System.Data.Entity.Core.Objects.ObjectSet<MaintenanceForm> MaintenanceForms
        {
            get {
                if (_MaintenanceForms == null)
                {
                    // MaintenanceForms, MaintenanceFormColumns and MaintenanceFormColumnDatas are
                    // three separate sets. Loading one does not load the others unless lazy
                    // loading follows a navigation property.
                    _MaintenanceForms = base.CreateObjectSet<MaintenanceForm>("MaintenanceForms");
                }
                return _MaintenanceForms;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<MaintenanceFormColumn> _MaintenanceFormColumns;
        
        public System.Data.Entity.Core.Objects.ObjectSet<MaintenanceFormColumn> MaintenanceFormColumns
        {
            get {
                if (_MaintenanceFormColumns == null)
                {
                    // The set is built once per context. Columns queried here are tracked
                    // alongside any forms already read through the MaintenanceForms set.
                    _MaintenanceFormColumns = base.CreateObjectSet<MaintenanceFormColumn>("MaintenanceFormColumns");
                }
                return _MaintenanceFormColumns;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<MaintenanceFormColumnData> _MaintenanceFormColumnDatas;
        
        public System.Data.Entity.Core.Objects.ObjectSet<MaintenanceFormColumnData> MaintenanceFormColumnDatas
        {
            get {
                if (_MaintenanceFormColumnDatas == null)
                {
                    // The -Datas plural is the model's set name and has to stay spelled this way.
                    _MaintenanceFormColumnDatas = base.CreateObjectSet<MaintenanceFormColumnData>("MaintenanceFormColumnDatas");
                }
                return _MaintenanceFormColumnDatas;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Inventory> _Inventories;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Inventory> Inventories
        {
            get {
                if (_Inventories == null)
                {
                    // Inventories is the irregular plural of Inventory. It is distinct from
                    // InventoryWithEnventoryIDs and InventoryNotes.
                    _Inventories = base.CreateObjectSet<Inventory>("Inventories");
                }
                return _Inventories;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<EquipmentOrderDetail> _EquipmentOrderDetails;
        
        public System.Data.Entity.Core.Objects.ObjectSet<EquipmentOrderDetail> EquipmentOrderDetails
        {
            get {
                if (_EquipmentOrderDetails == null)
                {
                    // Detail rows read here and orders read through EquipmentOrders share one
                    // identity map. The same order row always yields the same tracked object in
                    // this context.
                    _EquipmentOrderDetails = base.CreateObjectSet<EquipmentOrderDetail>("EquipmentOrderDetails");
                }
                return _EquipmentOrderDetails;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<DeviceType> _DeviceTypes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<DeviceType> DeviceTypes
        {
            get {
                if (_DeviceTypes == null)
                {
                    // DeviceTypes is cached like the rest. Entities related to it through
                    // navigation properties load lazily on first access.
                    _DeviceTypes = base.CreateObjectSet<DeviceType>("DeviceTypes");
                }
                return _DeviceTypes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Operator> _Operators;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Operator> Operators
        {
            get {
                if (_Operators == null)
                {
                    // Operators is resolved only when first read. A context that never reads it
                    // never builds this set.
                    _Operators = base.CreateObjectSet<Operator>("Operators");
                }
                return _Operators;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<ShortenerURL> _ShortenerURLs;
        
        public System.Data.Entity.Core.Objects.ObjectSet<ShortenerURL> ShortenerURLs
        {
            get {
                if (_ShortenerURLs == null)
                {
                    // The capitalised URL suffix is part of the set name and has to match the
                    // model.
                    _ShortenerURLs = base.CreateObjectSet<ShortenerURL>("ShortenerURLs");
                }
                return _ShortenerURLs;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<UserAuthorization> _UserAuthorizations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<UserAuthorization> UserAuthorizations
        {
            get {
                if (_UserAuthorizations == null)
                {
                    // Tracked entities from this set are saved together with all other pending
                    // changes when SaveChanges runs.
                    _UserAuthorizations = base.CreateObjectSet<UserAuthorization>("UserAuthorizations");
                }
                return _UserAuthorizations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Occupant> _Occupants;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Occupant> Occupants
        {
            get {
                if (_Occupants == null)
                {
                    // Occupants follows the same pattern: null check, build by name, cache,
                    // return.
                    _Occupants = base.CreateObjectSet<Occupant>("Occupants");
                }
                return _Occupants;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<OrderNotificationLog> _OrderNotificationLogs;
        
        public System.Data.Entity.Core.Objects.ObjectSet<OrderNotificationLog> OrderNotificationLogs
        {
            get {
                if (_OrderNotificationLogs == null)
                {
                    // Log rows added through this set are inserted only when SaveChanges runs on
                    // this context, together with any other pending changes.
                    _OrderNotificationLogs = base.CreateObjectSet<OrderNotificationLog>("OrderNotificationLogs");
                }
                return _OrderNotificationLogs;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<SMSNotificationConfiguration> _SMSNotificationConfigurations;
        
        public System.Data.Entity.Core.Objects.ObjectSet<SMSNotificationConfiguration> SMSNotificationConfigurations
        {
            get {
                if (_SMSNotificationConfigurations == null)
                {
                    // The capitalised SMS prefix is kept as the model spells it.
                    _SMSNotificationConfigurations = base.CreateObjectSet<SMSNotificationConfiguration>("SMSNotificationConfigurations");
                }
                return _SMSNotificationConfigurations;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<OrderPrefix> _OrderPrefixes;
        
        public System.Data.Entity.Core.Objects.ObjectSet<OrderPrefix> OrderPrefixes
        {
            get {
                if (_OrderPrefixes == null)
                {
                    // OrderPrefixes uses the -es plural from the model.
                    _OrderPrefixes = base.CreateObjectSet<OrderPrefix>("OrderPrefixes");
                }
                return _OrderPrefixes;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<EquipmentOrder> _EquipmentOrders;
        
        public System.Data.Entity.Core.Objects.ObjectSet<EquipmentOrder> EquipmentOrders
        {
            get {
                if (_EquipmentOrders == null)
                {
                    // Queries over this set return tracked orders. With lazy loading on, reading
                    // an order's related collections runs further queries on this context.
                    _EquipmentOrders = base.CreateObjectSet<EquipmentOrder>("EquipmentOrders");
                }
                return _EquipmentOrders;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<PushNotificationLog> _PushNotificationLogs;
        
        public System.Data.Entity.Core.Objects.ObjectSet<PushNotificationLog> PushNotificationLogs
        {
            get {
                if (_PushNotificationLogs == null)
                {
                    // Like the other log sets, rows added here wait as Added until SaveChanges.
                    _PushNotificationLogs = base.CreateObjectSet<PushNotificationLog>("PushNotificationLogs");
                }
                return _PushNotificationLogs;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<Customer> _Customers;
        
        public System.Data.Entity.Core.Objects.ObjectSet<Customer> Customers
        {
            get {
                if (_Customers == null)
                {
                    // Customers is built and cached on first read. A second context gets its own
                    // Customers set and its own tracked Customer objects.
                    _Customers = base.CreateObjectSet<Customer>("Customers");
                }
                return _Customers;
            }
        }

        private System.Data.Entity.Core.Objects.ObjectSet<FCMToken> _FCMTokens;
        
        public System.Data.Entity.Core.Objects.ObjectSet<FCMToken> FCMTokens
        {
            get {
                if (_FCMTokens == null)
                {
                    // This is the last set property. Its name keeps the FCM prefix in capitals,
                    // matching the model.
                    _FCMTokens = base.CreateObjectSet<FCMToken>("FCMTokens");
                }
                return _FCMTokens;
            }
        }

        /// <summary>
        /// A string-named shortcut for adding to the CardTypes set. It does the same as calling
        /// AddObject on the CardTypes property.
        /// </summary>
        public void AddToCardTypes(CardType cardType)
        {
            // The object is tracked as Added under a temporary key and inserted on the next
            // SaveChanges. New related objects reachable through its navigation properties are
            // added along with it.
            base.AddObject("CardTypes", cardType);
        }

        public void AddToDeviceStyles(DeviceStyle deviceStyle)
        {
            // An entity already tracked by another context cannot be added here. It has to be
            // detached there first, or AddObject fails.
            base.AddObject("DeviceStyles", deviceStyle);
        }

        public void AddToEquipmentColors(EquipmentColor equipmentColor)
        {
            // The literal has to match the set name used by the EquipmentColors property.
            // Otherwise this method and that property would point at different sets, or this call
            // would fail.
            base.AddObject("EquipmentColors", equipmentColor);
        }

        public void AddToLocationConfigurations(LocationConfiguration locationConfiguration)
        {
            // Adding does not check the database. A duplicate key or a violated constraint
            // surfaces only when SaveChanges sends the insert.
            base.AddObject("LocationConfigurations", locationConfiguration);
        }
    }
}
