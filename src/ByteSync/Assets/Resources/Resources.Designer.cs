namespace ByteSync.Assets.Resources {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis relancez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ByteSync.Assets.Resources.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Explorer le dossier des données utilisateur.
        /// </summary>
        internal static string AccountDetails_ExploreAppData {
            get {
                return ResourceManager.GetString("AccountDetails_ExploreAppData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Langue.
        /// </summary>
        internal static string AccountDetails_Locale {
            get {
                return ResourceManager.GetString("AccountDetails_Locale", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Se déconnecter.
        /// </summary>
        internal static string AccountDetails_LogOut {
            get {
                return ResourceManager.GetString("AccountDetails_LogOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ouvrir le fichier journal.
        /// </summary>
        internal static string AccountDetails_OpenLog {
            get {
                return ResourceManager.GetString("AccountDetails_OpenLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Logiciel.
        /// </summary>
        internal static string AccountDetails_Product {
            get {
                return ResourceManager.GetString("AccountDetails_Product", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à N° de série.
        /// </summary>
        internal static string AccountDetails_Serial {
            get {
                return ResourceManager.GetString("AccountDetails_Serial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Abonnement.
        /// </summary>
        internal static string AccountDetails_Subscription {
            get {
                return ResourceManager.GetString("AccountDetails_Subscription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Thème.
        /// </summary>
        internal static string AccountDetails_Theme {
            get {
                return ResourceManager.GetString("AccountDetails_Theme", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visiter le site ByteSync.
        /// </summary>
        internal static string AboutApplication_VisitByteSyncWebSite {
            get {
                return ResourceManager.GetString("AboutApplication_VisitByteSyncWebSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Zoom.
        /// </summary>
        internal static string AccountDetails_Zoom {
            get {
                return ResourceManager.GetString("AccountDetails_Zoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contenu.
        /// </summary>
        internal static string AtomicConditionDescription_ComparisonElement_Content {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ComparisonElement_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        internal static string AtomicConditionDescription_ComparisonElement_Date {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ComparisonElement_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille.
        /// </summary>
        internal static string AtomicConditionDescription_ComparisonElement_Size {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ComparisonElement_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        internal static string AtomicConditionDescription_ComparisonElement_Name {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ComparisonElement_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Présence.
        /// </summary>
        internal static string AtomicConditionDescription_ComparisonElement_Presence {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ComparisonElement_Presence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à est identique.
        /// </summary>
        internal static string AtomicConditionDescription_ConditionOperator_Equals {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ConditionOperator_Equals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à existe sur.
        /// </summary>
        internal static string AtomicConditionDescription_ConditionOperator_ExistsOn {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ConditionOperator_ExistsOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à est plus grand que.
        /// </summary>
        internal static string AtomicConditionDescription_ConditionOperator_IsSizeGreaterThan {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ConditionOperator_IsSizeGreaterThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à est postérieure à.
        /// </summary>
        internal static string AtomicConditionDescription_ConditionOperator_IsDateAfter {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ConditionOperator_IsDateAfter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à est antérieure à.
        /// </summary>
        internal static string AtomicConditionDescription_ConditionOperator_IsDateBefore {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ConditionOperator_IsDateBefore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à n'est pas identique.
        /// </summary>
        internal static string AtomicConditionDescription_ConditionOperator_NotEquals {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ConditionOperator_NotEquals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à n&apos;existe pas sur.
        /// </summary>
        internal static string AtomicConditionDescription_ConditionOperator_NotExistsOn {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ConditionOperator_NotExistsOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à est plus petit que.
        /// </summary>
        internal static string AtomicConditionDescription_ConditionOperatort_IsSizeLessThan {
            get {
                return ResourceManager.GetString("AtomicConditionDescription_ConditionOperatort_IsSizeLessThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action.
        /// </summary>
        internal static string AtomicActionEdit_Action {
            get {
                return ResourceManager.GetString("AtomicActionEdit_Action", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contenu.
        /// </summary>
        internal static string AtomicActionEdit_CopyContent {
            get {
                return ResourceManager.GetString("AtomicActionEdit_CopyContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copier du côté destination.
        /// </summary>
        internal static string AtomicActionEdit_Copy {
            get {
                return ResourceManager.GetString("AtomicActionEdit_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        internal static string AtomicActionEdit_CopyDate {
            get {
                return ResourceManager.GetString("AtomicActionEdit_CopyDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer du côté destination cible.
        /// </summary>
        internal static string AtomicActionEdit_Create {
            get {
                return ResourceManager.GetString("AtomicActionEdit_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer du côté destination.
        /// </summary>
        internal static string AtomicActionEdit_Delete {
            get {
                return ResourceManager.GetString("AtomicActionEdit_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côté destination.
        /// </summary>
        internal static string AtomicActionEdit_Destination {
            get {
                return ResourceManager.GetString("AtomicActionEdit_Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne rien faire.
        /// </summary>
        internal static string AtomicActionEdit_DoNothing {
            get {
                return ResourceManager.GetString("AtomicActionEdit_DoNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Du côté.
        /// </summary>
        internal static string AtomicActionEdit_From {
            get {
                return ResourceManager.GetString("AtomicActionEdit_From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côté source.
        /// </summary>
        internal static string AtomicActionEdit_Source {
            get {
                return ResourceManager.GetString("AtomicActionEdit_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vers le côté.
        /// </summary>
        internal static string AtomicActionEdit_To {
            get {
                return ResourceManager.GetString("AtomicActionEdit_To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si.
        /// </summary>
        internal static string SynchronizationRuleSummary_If {
            get {
                return ResourceManager.GetString("SynchronizationRuleSummary_If", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à l&apos;ensemble des conditions suivantes est valide.
        /// </summary>
        internal static string SynchronizationRuleSummary_IfAll {
            get {
                return ResourceManager.GetString("SynchronizationRuleSummary_IfAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à une des conditions suivantes est valide.
        /// </summary>
        internal static string SynchronizationRuleSummary_IfAny {
            get {
                return ResourceManager.GetString("SynchronizationRuleSummary_IfAny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Alors.
        /// </summary>
        internal static string SynchronizationRuleSummary_Then {
            get {
                return ResourceManager.GetString("SynchronizationRuleSummary_Then", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter la session.
        /// </summary>
        internal static string CloudSession_QuitSession {
            get {
                return ResourceManager.GetString("CloudSession_QuitSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action.
        /// </summary>
        internal static string ComparisonResult_Actions {
            get {
                return ResourceManager.GetString("ComparisonResult_Actions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajoutée.
        /// </summary>
        internal static string ComparisonResult_AddTargetedAction {
            get {
                return ResourceManager.GetString("ComparisonResult_AddTargetedAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimée.
        /// </summary>
        internal static string ComparisonResult_DeleteTargetedActions {
            get {
                return ResourceManager.GetString("ComparisonResult_DeleteTargetedActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Élément.
        /// </summary>
        internal static string ComparisonResult_Element {
            get {
                return ResourceManager.GetString("ComparisonResult_Element", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Filtre.
        /// </summary>
        internal static string ComparisonResult_Filter {
            get {
                return ResourceManager.GetString("ComparisonResult_Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recensement.
        /// </summary>
        internal static string ComparisonResult_Inventory {
            get {
                return ResourceManager.GetString("ComparisonResult_Inventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à   Incomplet.
        /// </summary>
        internal static string ComparisonResult_InventoryIncomplete {
            get {
                return ResourceManager.GetString("ComparisonResult_InventoryIncomplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de synchronisation.
        /// </summary>
        internal static string ComparisonResult_ContentRepartition {
            get {
                return ResourceManager.GetString("ComparisonResult_ContentRepartition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etat de synchronisation.
        /// </summary>
        internal static string ComparisonResult_SynchronizationStatus {
            get {
                return ResourceManager.GetString("ComparisonResult_SynchronizationStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côté cible.
        /// </summary>
        internal static string AtomicConditionEdit_ComparisonElement {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_ComparisonElement", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comparer du côté.
        /// </summary>
        internal static string AtomicConditionEdit_ComparisonOperator {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_ComparisonOperator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contenu.
        /// </summary>
        internal static string AtomicConditionEdit_Content {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_Content", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Personnalisé.
        /// </summary>
        internal static string AtomicConditionEdit_Custom {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_Custom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date au format ISO.
        /// </summary>
        internal static string AtomicConditionEdit_DateTime {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côté destination.
        /// </summary>
        internal static string AtomicConditionEdit_Destination {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom de l&apos;élément.
        /// </summary>
        internal static string AtomicConditionEdit_NamePlaceholder {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_NamePlaceholder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etre identique à.
        /// </summary>
        internal static string AtomicConditionEdit_Equals {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_Equals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etre présent sur le côté.
        /// </summary>
        internal static string AtomicConditionEdit_ExistsOn {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_ExistsOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etre plus grand que.
        /// </summary>
        internal static string AtomicConditionEdit_IsSizeGreaterThan {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_IsSizeGreaterThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etre postérieur à.
        /// </summary>
        internal static string AtomicConditionEdit_IsDateAfter {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_IsDateAfter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etre antérieur à.
        /// </summary>
        internal static string AtomicConditionEdit_IsDateBefore {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_IsDateBefore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etre plus petit que.
        /// </summary>
        internal static string AtomicConditionEdit_IsSizeLessThan {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_IsSizeLessThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date de dernière modification.
        /// </summary>
        internal static string AtomicConditionEdit_LastWriteTime {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_LastWriteTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etre différent de.
        /// </summary>
        internal static string AtomicConditionEdit_NotEquals {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_NotEquals", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Etre absent du côté.
        /// </summary>
        internal static string AtomicConditionEdit_NotExistsOn {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_NotExistsOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille.
        /// </summary>
        internal static string AtomicConditionEdit_Size {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_Size", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        internal static string AtomicConditionEdit_Name {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Présence.
        /// </summary>
        internal static string AtomicConditionEdit_Presence {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_Presence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côté source.
        /// </summary>
        internal static string AtomicConditionEdit_Source {
            get {
                return ResourceManager.GetString("AtomicConditionEdit_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actions.
        /// </summary>
        internal static string SynchronizationRulesGlobal_Actions {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_Actions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter une action.
        /// </summary>
        internal static string SynchronizationRulesGlobal_AddAction {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_AddAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter une condition.
        /// </summary>
        internal static string SynchronizationRulesGlobal_AddCondition {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_AddCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Toutes les conditions sont remplies (condition ET).
        /// </summary>
        internal static string SynchronizationRulesGlobal_All {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins une des conditions est remplie (condition OU).
        /// </summary>
        internal static string SynchronizationRulesGlobal_Any {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_Any", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string SynchronizationRulesGlobal_Cancel {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditions.
        /// </summary>
        internal static string SynchronizationRulesGlobal_Conditions {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_Conditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actions à effectuer.
        /// </summary>
        internal static string SynchronizationRulesGlobal_DoTheFollowingActions {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_DoTheFollowingActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lorsque.
        /// </summary>
        internal static string SynchronizationRulesGlobal_If {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_If", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Réinitialiser.
        /// </summary>
        internal static string SynchronizationRulesGlobal_Reset {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrer la règle.
        /// </summary>
        internal static string SynchronizationRulesGlobal_Save {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la prochaine fois.
        /// </summary>
        internal static string SynchronizationRulesGlobal_TextAfterAll {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_TextAfterAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à la prochaine condition.
        /// </summary>
        internal static string SynchronizationRulesGlobal_TextAfterAny {
            get {
                return ResourceManager.GetString("SynchronizationRulesGlobal_TextAfterAny", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  :.
        /// </summary>
        internal static string General_Colon {
            get {
                return ResourceManager.GetString("General_Colon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Conditions.
        /// </summary>
        internal static string GroupedActionEdit_Conditions {
            get {
                return ResourceManager.GetString("GroupedActionEdit_Conditions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Différences.
        /// </summary>
        internal static string GroupedActionEdit_Differences {
            get {
                return ResourceManager.GetString("GroupedActionEdit_Differences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recensement.
        /// </summary>
        internal static string GroupedActionEdit_Inventory {
            get {
                return ResourceManager.GetString("GroupedActionEdit_Inventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon compte.
        /// </summary>
        internal static string Header_Account_Tooltip {
            get {
                return ResourceManager.GetString("Header_Account_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres.
        /// </summary>
        internal static string Header_GeneralSettings {
            get {
                return ResourceManager.GetString("Header_GeneralSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aller aux paramètres.
        /// </summary>
        internal static string Header_GeneralSettings_Tooltip {
            get {
                return ResourceManager.GetString("Header_GeneralSettings_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Retourner à l&apos;accueil.
        /// </summary>
        internal static string Header_Home_Tooltip {
            get {
                return ResourceManager.GetString("Header_Home_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Documentation.
        /// </summary>
        internal static string Header_Documentation {
            get {
                return ResourceManager.GetString("Header_Documentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accéder à la documentation utilisateur.
        /// </summary>
        internal static string Header_Documentation_Tooltip {
            get {
                return ResourceManager.GetString("Header_Documentation_Tooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUCCÈS.
        /// </summary>
        internal static string InventoryProcess_DeltaGeneration_Success {
            get {
                return ResourceManager.GetString("InventoryProcess_DeltaGeneration_Success", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à GENERATION EN COURS.
        /// </summary>
        internal static string InventoryProcess_DeltaGeneration_Running {
            get {
                return ResourceManager.GetString("InventoryProcess_DeltaGeneration_Running", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps écoulé.
        /// </summary>
        internal static string InventoryProcess_ElapsedTime {
            get {
                return ResourceManager.GetString("InventoryProcess_ElapsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure de fin.
        /// </summary>
        internal static string InventoryProcess_End {
            get {
                return ResourceManager.GetString("InventoryProcess_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin estimée.
        /// </summary>
        internal static string InventoryProcess_EstimatedEnd {
            get {
                return ResourceManager.GetString("InventoryProcess_EstimatedEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à IDENTIFICATION EN COURS.
        /// </summary>
        internal static string InventoryProcess_IdentificationRunning {
            get {
                return ResourceManager.GetString("InventoryProcess_IdentificationRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUCCÈS.
        /// </summary>
        internal static string InventoryProcess_IdentificationSuccess {
            get {
                return ResourceManager.GetString("InventoryProcess_IdentificationSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dossiers identifiés.
        /// </summary>
        internal static string InventoryProcess_IdentifiedDirectories {
            get {
                return ResourceManager.GetString("InventoryProcess_IdentifiedDirectories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fichiers identifiés.
        /// </summary>
        internal static string InventoryProcess_IdentifiedFiles {
            get {
                return ResourceManager.GetString("InventoryProcess_IdentifiedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUCCÈS.
        /// </summary>
        internal static string InventoryProcess_InventorySuccess {
            get {
                return ResourceManager.GetString("InventoryProcess_InventorySuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à RECENSEMENT EN COURS.
        /// </summary>
        internal static string InventoryProcess_InventoryRunning {
            get {
                return ResourceManager.GetString("InventoryProcess_InventoryRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille traitée.
        /// </summary>
        internal static string InventoryProcess_ProcessedSize {
            get {
                return ResourceManager.GetString("InventoryProcess_ProcessedSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps restant.
        /// </summary>
        internal static string InventoryProcess_RemainingTime {
            get {
                return ResourceManager.GetString("InventoryProcess_RemainingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Début.
        /// </summary>
        internal static string InventoryProcess_Start {
            get {
                return ResourceManager.GetString("InventoryProcess_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à CLIENT.
        /// </summary>
        internal static string InventoryProcess_StartLocalInventory {
            get {
                return ResourceManager.GetString("InventoryProcess_StartLocalInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Taille totale.
        /// </summary>
        internal static string InventoryProcess_TotalSize {
            get {
                return ResourceManager.GetString("InventoryProcess_TotalSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string JoinCloudSession_Cancel {
            get {
                return ResourceManager.GetString("JoinCloudSession_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR.
        /// </summary>
        internal static string JoinCloudSession_ErrorMessage {
            get {
                return ResourceManager.GetString("JoinCloudSession_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Rejoindre une session cloud .
        /// </summary>
        internal static string JoinCloudSession_JoinCloudSession {
            get {
                return ResourceManager.GetString("JoinCloudSession_JoinCloudSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mot de passe fourni est erroné.
        /// </summary>
        internal static string JoinCloudSession_WrongPassword {
            get {
                return ResourceManager.GetString("JoinCloudSession_WrongPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Un des membres n&apos;a pas pu valider sa sécurité. Cela peut indiquer une tentative d&apos;intrusion. Vérifiez les clés de confiance.
        /// </summary>
        internal static string JoinCloudSession_TrustCheckFailed {
            get {
                return ResourceManager.GetString("JoinCloudSession_TrustCheckFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Délai d&apos;attente dépassé. Un ou plusieurs membres n&apos;ont pas rejoint la session dans le temps imparti. Veuillez réessayer.
        /// </summary>
        internal static string JoinCloudSession_TimeoutError {
            get {
                return ResourceManager.GetString("JoinCloudSession_TimeoutError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez arrêté la création de la session.
        /// </summary>
        internal static string JoinCloudSession_CanceledByUser {
            get {
                return ResourceManager.GetString("JoinCloudSession_CanceledByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La fonctionnalité de synchronisation n&apos;a pas pu démarrer. Le client ByteSync que vous utilisez n&apos;est plus compatible avec les autres client utilisés par cette session. Assurez vous que tous les participants à la session utilisent une version de ByteSync autorisée pour cette session.
        /// </summary>
        internal static string JoinCloudSession_IncompatibleProtocolVersion {
            get {
                return ResourceManager.GetString("JoinCloudSession_IncompatibleProtocolVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outre l&apos;accès à l&apos;intégralité des fonctionnalités de ByteSync, cette mise à jour apporte des corrections de bugs qu&apos;il est important d&apos;appliquer.
        /// </summary>
        internal static string UpdateDetails_AvailableUpdate_Mandatory {
            get {
                return ResourceManager.GetString("UpdateDetails_AvailableUpdate_Mandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outre l&apos;accès à l&apos;intégralité des fonctionnalités de ByteSync, cette mise à jour apporte des corrections de bugs. Bien que non obligatoire, son installation est conseillée afin de tirer le meilleur parti du produit.
        /// </summary>
        internal static string UpdateDetails_AvailableUpdate_Optional {
            get {
                return ResourceManager.GetString("UpdateDetails_AvailableUpdate_Optional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Outre l&apos;accès à l&apos;intégralité des fonctionnalités de ByteSync, cette mise à jour apporte des corrections de bugs qu&apos;il est conseillé d&apos;appliquer.
        /// </summary>
        internal static string UpdateDetails_AvailableUpdate_Recommended {
            get {
                return ResourceManager.GetString("UpdateDetails_AvailableUpdate_Recommended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mises à jour disponibles.
        /// </summary>
        internal static string UpdateDetails_AvailableUpdates {
            get {
                return ResourceManager.GetString("UpdateDetails_AvailableUpdates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour disponible.
        /// </summary>
        internal static string UpdateDetails_AvailableUpdate {
            get {
                return ResourceManager.GetString("UpdateDetails_AvailableUpdate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les mises à jour automatiques ne sont pas supportées sur votre système.
        /// </summary>
        internal static string UpdateDetails_AutoUpdateNotSupported {
            get {
                return ResourceManager.GetString("UpdateDetails_AutoUpdateNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Notes de mise à jour.
        /// </summary>
        internal static string UpdateDetails_AvailableUpdate_ReleaseNotes {
            get {
                return ResourceManager.GetString("UpdateDetails_AvailableUpdate_ReleaseNotes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mettre à jour maintenant.
        /// </summary>
        internal static string UpdateDetails_AvailableUpdate_UpdateNow {
            get {
                return ResourceManager.GetString("UpdateDetails_AvailableUpdate_UpdateNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter une règle.
        /// </summary>
        internal static string ManageSynchronizationRulesView_AddSynchronizationRule {
            get {
                return ResourceManager.GetString("ManageSynchronizationRulesView_AddSynchronizationRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Règles de synchronisation.
        /// </summary>
        internal static string ManageSynchronizationRulesView_SynchronizationRules {
            get {
                return ResourceManager.GetString("ManageSynchronizationRulesView_SynchronizationRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer toutes les règles de synchronisation.
        /// </summary>
        internal static string ManageSynchronizationRulesView_ClearSynchronizationRules {
            get {
                return ResourceManager.GetString("ManageSynchronizationRulesView_ClearSynchronizationRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actions.
        /// </summary>
        internal static string TargetedActionEditionGlobal_Actions {
            get {
                return ResourceManager.GetString("TargetedActionEditionGlobal_Actions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La prochaine fois, effectuer les actions indiquées ci-dessous.
        /// </summary>
        internal static string TargetedActionEditionGlobal_DoTheFollowingAction {
            get {
                return ResourceManager.GetString("TargetedActionEditionGlobal_DoTheFollowingAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Enregistrer pour les éléments marqués d&apos;une coche.
        /// </summary>
        internal static string TargetedActionEditionGlobal_SaveForValidItems {
            get {
                return ResourceManager.GetString("TargetedActionEditionGlobal_SaveForValidItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La sélection effectuée ne semble pas adaptée à l&apos;utilisation que vous voulez en faire. Pouvez-vous modifier la sélection pour corriger les problèmes indiqués ?.
        /// </summary>
        internal static string TargetedActionEditionGlobal_SaveWarning {
            get {
                return ResourceManager.GetString("TargetedActionEditionGlobal_SaveWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La sélection effectuée comporte tous les éléments requis pour pouvoir enregistrer cette action ciblée. Pouvez-vous confirmer l&apos;enregistrement ?.
        /// </summary>
        internal static string TargetedActionEditionGlobal_SaveWarningLocked {
            get {
                return ResourceManager.GetString("TargetedActionEditionGlobal_SaveWarningLocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  et éléments manquants.
        /// </summary>
        internal static string TargetedActionEditionGlobal_MissingFields {
            get {
                return ResourceManager.GetString("TargetedActionEditionGlobal_MissingFields", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ,.
        /// </summary>
        internal static string Misc_SeparatorComma {
            get {
                return ResourceManager.GetString("Misc_SeparatorComma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  .
        /// </summary>
        internal static string Misc_SeparatorDot {
            get {
                return ResourceManager.GetString("Misc_SeparatorDot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à o.
        /// </summary>
        internal static string Misc_SizeUnit_Byte {
            get {
                return ResourceManager.GetString("Misc_SizeUnit_Byte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Go.
        /// </summary>
        internal static string Misc_SizeUnit_GigaByte {
            get {
                return ResourceManager.GetString("Misc_SizeUnit_GigaByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ko.
        /// </summary>
        internal static string Misc_SizeUnit_KiloByte {
            get {
                return ResourceManager.GetString("Misc_SizeUnit_KiloByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mo.
        /// </summary>
        internal static string Misc_SizeUnit_MegaByte {
            get {
                return ResourceManager.GetString("Misc_SizeUnit_MegaByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à To.
        /// </summary>
        internal static string Misc_SizeUnit_TeraByte {
            get {
                return ResourceManager.GetString("Misc_SizeUnit_TeraByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accéder à la documentation en ligne.
        /// </summary>
        internal static string OperationSelection_Documentation {
            get {
                return ResourceManager.GetString("OperationSelection_Documentation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comparaison hors ligne.
        /// </summary>
        internal static string OperationSelection_OfflineComparison {
            get {
                return ResourceManager.GetString("OperationSelection_OfflineComparison", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recensement hors ligne.
        /// </summary>
        internal static string OperationSelection_OfflineInventory {
            get {
                return ResourceManager.GetString("OperationSelection_OfflineInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Comparaison.
        /// </summary>
        internal static string OperationSelection_Synchronization {
            get {
                return ResourceManager.GetString("OperationSelection_Synchronization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Synchronisation locale.
        /// </summary>
        internal static string OperationSelection_LocalSynchronization {
            get {
                return ResourceManager.GetString("OperationSelection_LocalSynchronization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer ou rejoindre une session .
        /// </summary>
        internal static string OperationSelection_Lobby {
            get {
                return ResourceManager.GetString("OperationSelection_Lobby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Détails du profil.
        /// </summary>
        internal static string OperationSelection_ProfileDetails {
            get {
                return ResourceManager.GetString("OperationSelection_ProfileDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un dossier.
        /// </summary>
        internal static string SessionMachine_AddDirectory {
            get {
                return ResourceManager.GetString("SessionMachine_AddDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un fichier.
        /// </summary>
        internal static string SessionMachine_AddFile {
            get {
                return ResourceManager.GetString("SessionMachine_AddFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune donnée sélectionnée.
        /// </summary>
        internal static string SessionMachine_NoDataSelected {
            get {
                return ResourceManager.GetString("SessionMachine_NoDataSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancer le recensement.
        /// </summary>
        internal static string SessionMachine_StartInventory {
            get {
                return ResourceManager.GetString("SessionMachine_StartInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminé.
        /// </summary>
        internal static string SessionMachine_Status_Finished {
            get {
                return ResourceManager.GetString("SessionMachine_Status_Finished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours.
        /// </summary>
        internal static string SessionMachine_Status_Running {
            get {
                return ResourceManager.GetString("SessionMachine_Status_Running", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En attente du démarrage.
        /// </summary>
        internal static string SessionMachine_Status_WaitingForStart {
            get {
                return ResourceManager.GetString("SessionMachine_Status_WaitingForStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Synchronisation en cours.
        /// </summary>
        internal static string SessionMachine_Status_SynchronizationRunning {
            get {
                return ResourceManager.GetString("SessionMachine_Status_SynchronizationRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Actions effectuées.
        /// </summary>
        internal static string SessionMachine_Status_SynchronizationSourceActionsInitiated {
            get {
                return ResourceManager.GetString("SessionMachine_Status_SynchronizationSourceActionsInitiated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error.
        /// </summary>
        internal static string SessionMachine_Status_SynchronizationError {
            get {
                return ResourceManager.GetString("SessionMachine_Status_SynchronizationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Synchronisation réalisée.
        /// </summary>
        internal static string SessionMachine_Status_SynchronizationFinished {
            get {
                return ResourceManager.GetString("SessionMachine_Status_SynchronizationFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Statut inconnu.
        /// </summary>
        internal static string SessionMachine_Status_UnknownStatus {
            get {
                return ResourceManager.GetString("SessionMachine_Status_UnknownStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce poste.
        /// </summary>
        internal static string SessionMachineView_ThisComputer {
            get {
                return ResourceManager.GetString("SessionMachineView_ThisComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à(A quitté la session).
        /// </summary>
        internal static string SessionMachineView_LeftSession {
            get {
                return ResourceManager.GetString("SessionMachineView_LeftSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner un dossier.
        /// </summary>
        internal static string SessionMachineView_SelectDirectory {
            get {
                return ResourceManager.GetString("SessionMachineView_SelectDirectory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sélectionner des fichiers.
        /// </summary>
        internal static string SessionMachineView_SelectFiles {
            get {
                return ResourceManager.GetString("SessionMachineView_SelectFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur bloquante est survenue lors du traitement de la session. Vous ne pouvez pas continuer la procédure. Merci de relancer une nouvelle session. Erreur renvoyée par le serveur.
        /// </summary>
        internal static string CurrentCloudSession_FatalError {
            get {
                return ResourceManager.GetString("CurrentCloudSession_FatalError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mon compte.
        /// </summary>
        internal static string Shell_Account {
            get {
                return ResourceManager.GetString("Shell_Account", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clés de confiance.
        /// </summary>
        internal static string Shell_TrustedNetwork {
            get {
                return ResourceManager.GetString("Shell_TrustedNetwork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une règle de synchronisation.
        /// </summary>
        internal static string Shell_CreateSynchronizationRule {
            get {
                return ResourceManager.GetString("Shell_CreateSynchronizationRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Importer des règles depuis un profil.
        /// </summary>
        internal static string Shell_ImportRulesFromProfile {
            get {
                return ResourceManager.GetString("Shell_ImportRulesFromProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer une action ciblée.
        /// </summary>
        internal static string Shell_CreateTargetedAction {
            get {
                return ResourceManager.GetString("Shell_CreateTargetedAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier une règle de synchronisation.
        /// </summary>
        internal static string Shell_EditSynchronizationRule {
            get {
                return ResourceManager.GetString("Shell_EditSynchronizationRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Dupliquer la règle de synchronisation.
        /// </summary>
        internal static string Shell_DuplicateSynchronizationRule {
            get {
                return ResourceManager.GetString("Shell_DuplicateSynchronizationRule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Paramètres.
        /// </summary>
        internal static string Shell_GeneralSettings {
            get {
                return ResourceManager.GetString("Shell_GeneralSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à A propos de ByteSync.
        /// </summary>
        internal static string Shell_AboutApplication {
            get {
                return ResourceManager.GetString("Shell_AboutApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Accueil.
        /// </summary>
        internal static string Shell_Home {
            get {
                return ResourceManager.GetString("Shell_Home", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mises à jour.
        /// </summary>
        internal static string Shell_Update {
            get {
                return ResourceManager.GetString("Shell_Update", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Clés de confiance.
        /// </summary>
        internal static string Shell_TrustedClients {
            get {
                return ResourceManager.GetString("Shell_TrustedClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un profil de session cloud.
        /// </summary>
        internal static string Shell_CreateCloudSessionProfile {
            get {
                return ResourceManager.GetString("Shell_CreateCloudSessionProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer un profil de session locale.
        /// </summary>
        internal static string Shell_CreateLocalSessionProfile {
            get {
                return ResourceManager.GetString("Shell_CreateLocalSessionProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identifiant de la session.
        /// </summary>
        internal static string JoinCloudSession_SessionId {
            get {
                return ResourceManager.GetString("JoinCloudSession_SessionId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mot de passe de la session.
        /// </summary>
        internal static string JoinCloudSession_SessionPassword {
            get {
                return ResourceManager.GetString("JoinCloudSession_SessionPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Terminé.
        /// </summary>
        internal static string Status_Done {
            get {
                return ResourceManager.GetString("Status_Done", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OK.
        /// </summary>
        internal static string Status_OK {
            get {
                return ResourceManager.GetString("Status_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        internal static string Status_Error {
            get {
                return ResourceManager.GetString("Status_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Contenu.
        /// </summary>
        internal static string SynchronizationActionDescription_Action_CopyContent {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_Action_CopyContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Copier du côte destination.
        /// </summary>
        internal static string SynchronizationActionDescription_Action_Copy {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_Action_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Date.
        /// </summary>
        internal static string SynchronizationActionDescription_Action_CopyDate {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_Action_CopyDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Créer du côté destination.
        /// </summary>
        internal static string SynchronizationActionDescription_Action_Create {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_Action_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer du côté destination.
        /// </summary>
        internal static string SynchronizationActionDescription_Action_Delete {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_Action_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne rien faire.
        /// </summary>
        internal static string SynchronizationActionDescription_Action_DoNothing {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_Action_DoNothing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Côte.
        /// </summary>
        internal static string SynchronizationActionDescription_From {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ver le côté.
        /// </summary>
        internal static string SynchronizationActionDescription_To {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à sur.
        /// </summary>
        internal static string SynchronizationActionDescription_On {
            get {
                return ResourceManager.GetString("SynchronizationActionDescription_On", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action en cours :.
        /// </summary>
        internal static string SynchronizationMain_CurrentAction {
            get {
                return ResourceManager.GetString("SynchronizationMain_CurrentAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps écoulé.
        /// </summary>
        internal static string SynchronizationMain_ElapsedTime {
            get {
                return ResourceManager.GetString("SynchronizationMain_ElapsedTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Heure de fin.
        /// </summary>
        internal static string SynchronizationMain_End {
            get {
                return ResourceManager.GetString("SynchronizationMain_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Fin estimée.
        /// </summary>
        internal static string SynchronizationMain_EstimatedEnd {
            get {
                return ResourceManager.GetString("SynchronizationMain_EstimatedEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action réalisée.
        /// </summary>
        internal static string SynchronizationMain_HandledActions {
            get {
                return ResourceManager.GetString("SynchronizationMain_HandledActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune action n&apos;est nécessaire.
        /// </summary>
        internal static string SynchronizationMain_NoActionWarning {
            get {
                return ResourceManager.GetString("SynchronizationMain_NoActionWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Temps restant.
        /// </summary>
        internal static string SynchronizationMain_RemainingTime {
            get {
                return ResourceManager.GetString("SynchronizationMain_RemainingTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Lancer les actions de synchronisation.
        /// </summary>
        internal static string SynchronizationMain_RunActions {
            get {
                return ResourceManager.GetString("SynchronizationMain_RunActions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrage.
        /// </summary>
        internal static string SynchronizationMain_Start {
            get {
                return ResourceManager.GetString("SynchronizationMain_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La synchronisation est terminée.
        /// </summary>
        internal static string SynchronizationMain_SynchronizationDone {
            get {
                return ResourceManager.GetString("SynchronizationMain_SynchronizationDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours...
        /// </summary>
        internal static string SynchronizationMain_SynchronizationRunning {
            get {
                return ResourceManager.GetString("SynchronizationMain_SynchronizationRunning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EN ATTENTE.
        /// </summary>
        public static string InventoryProcess_DeltaGeneration_Pending {
            get {
                return ResourceManager.GetString("InventoryProcess_DeltaGeneration_Pending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interrompre le recensement.
        /// </summary>
        public static string InventoryProcess_AbortInventory {
            get {
                return ResourceManager.GetString("InventoryProcess_AbortInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interrompre le recensement ?.
        /// </summary>
        public static string InventoryProcess_AbortInventory_Title {
            get {
                return ResourceManager.GetString("InventoryProcess_AbortInventory_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez demandé l&apos;arrêt de la création du recensement. Cette opération est immédiate. Souhaitez vous continuer ?.
        /// </summary>
        public static string InventoryProcess_AbortInventory_Message {
            get {
                return ResourceManager.GetString("InventoryProcess_AbortInventory_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPPRIMÉ.
        /// </summary>
        public static string InventoryProcess_IdentificationCancelled {
            get {
                return ResourceManager.GetString("InventoryProcess_IdentificationCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPPRIMÉ.
        /// </summary>
        public static string InventoryProcess_InventoryCancelled {
            get {
                return ResourceManager.GetString("InventoryProcess_InventoryCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à SUPPRIMÉ.
        /// </summary>
        public static string InventoryProcess_DeltaGeneration_Cancelled {
            get {
                return ResourceManager.GetString("InventoryProcess_DeltaGeneration_Cancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En attente du recensement.
        /// </summary>
        public static string SessionMachine_Status_WaitingForAnalysis {
            get {
                return ResourceManager.GetString("SessionMachine_Status_WaitingForAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recensement en cours....
        /// </summary>
        public static string SessionMachine_Status_RunningAnalysis {
            get {
                return ResourceManager.GetString("SessionMachine_Status_RunningAnalysis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interrompu.
        /// </summary>
        public static string SessionMachine_Status_InventoryCancelled {
            get {
                return ResourceManager.GetString("SessionMachine_Status_InventoryCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Erreur.
        /// </summary>
        public static string SessionMachine_Status_InventoryError {
            get {
                return ResourceManager.GetString("SessionMachine_Status_InventoryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Identification en cours....
        /// </summary>
        public static string SessionMachine_Status_RunningIdentification {
            get {
                return ResourceManager.GetString("SessionMachine_Status_RunningIdentification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR RECENSEMENT.
        /// </summary>
        public static string InventoryProcess_InventoryError {
            get {
                return ResourceManager.GetString("InventoryProcess_InventoryError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR IDENTIFICATION.
        /// </summary>
        public static string InventoryProcess_IdentificationError {
            get {
                return ResourceManager.GetString("InventoryProcess_IdentificationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ERREUR.
        /// </summary>
        public static string InventoryProcess_DeltaGeneration_Error {
            get {
                return ResourceManager.GetString("InventoryProcess_DeltaGeneration_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à PAS LANCE.
        /// </summary>
        public static string InventoryProcess_DeltaGeneration_NotLaunched {
            get {
                return ResourceManager.GetString("InventoryProcess_DeltaGeneration_NotLaunched", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur est survenue lors de l&apos; accès à l&apos;élément..
        /// </summary>
        public static string ContentIdentity_AnErrorOccured {
            get {
                return ResourceManager.GetString("ContentIdentity_AnErrorOccured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas été trouvée. Assurez vous de l&apos;exactitude de ses informations ou recréez une session.
        /// </summary>
        public static string JoinCloudSession_SessionNotFound {
            get {
                return ResourceManager.GetString("JoinCloudSession_SessionNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Une erreur serveur empêche le démarrage de la session. Veuillez réessayer dans quelques minutes.    Erreur renvoyée par le serveur.
        /// </summary>
        public static string JoinCloudSession_ServerError {
            get {
                return ResourceManager.GetString("JoinCloudSession_ServerError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Une erreur transitoire s&apos;est produite. Un problème temporaire sur votre système peut être en cause. Réessayez dans quelques instants. Erreur renvoyée par le serveur..
        /// </summary>
        public static string JoinCloudSession_TransientError {
            get {
                return ResourceManager.GetString("JoinCloudSession_TransientError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Une erreur serveur empêche le démarrage de la session. Veuillez réessayer dans quelques minutes. Erreur renvoyée par le serveur..
        /// </summary>
        public static string JoinCloudSession_UnkownError {
            get {
                return ResourceManager.GetString("JoinCloudSession_UnkownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;identifiant de la session n&apos;a pas été renseigné. Merci d&apos;en indiquer une avant de continuer..
        /// </summary>
        public static string JoinCloudSession_LoginMissing {
            get {
                return ResourceManager.GetString("JoinCloudSession_LoginMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le mot de passe de la session n&apos;a pas été renseigné. Merci d&apos;en indiquer un avant de continuer..
        /// </summary>
        public static string JoinCloudSession_PasswordMissing {
            get {
                return ResourceManager.GetString("JoinCloudSession_PasswordMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le nombre maximum de participants a été atteint. Merci d&apos;essayer ultérieurement ou de rejoindre une autre session..
        /// </summary>
        public static string JoinCloudSession_TooManyMembers {
            get {
                return ResourceManager.GetString("JoinCloudSession_TooManyMembers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée car elle a déjà été activée. Un seul membre peut activer une session et la session a déjà démarrée..
        /// </summary>
        public static string JoinCloudSession_SessionAlreadyActivated {
            get {
                return ResourceManager.GetString("JoinCloudSession_SessionAlreadyActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Une erreur inconnue s&apos;est produite. Veuillez réessayer ultérieurement..
        /// </summary>
        public static string CreateCloudSession_UnknownError {
            get {
                return ResourceManager.GetString("CreateCloudSession_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez interrompu la création de la session..
        /// </summary>
        public static string CreateCloudSession_CanceledByUser {
            get {
                return ResourceManager.GetString("CreateCloudSession_CanceledByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ANNULER.
        /// </summary>
        public static string General_Cancel_Uppercase {
            get {
                return ResourceManager.GetString("General_Cancel_Uppercase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En attente du client {0}....
        /// </summary>
        public static string InventoryProcess_WaitingForClientATemplate {
            get {
                return ResourceManager.GetString("InventoryProcess_WaitingForClientATemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0:0.#} o.
        /// </summary>
        public static string Misc_SizeUnitTemplate_Byte {
            get {
                return ResourceManager.GetString("Misc_SizeUnitTemplate_Byte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0:0.#} Go.
        /// </summary>
        public static string Misc_SizeUnitTemplate_GigaByte {
            get {
                return ResourceManager.GetString("Misc_SizeUnitTemplate_GigaByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0:0.#} To.
        /// </summary>
        public static string Misc_SizeUnitTemplate_TeraByte {
            get {
                return ResourceManager.GetString("Misc_SizeUnitTemplate_TeraByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0:0.#} Ko.
        /// </summary>
        public static string Misc_SizeUnitTemplate_KiloByte {
            get {
                return ResourceManager.GetString("Misc_SizeUnitTemplate_KiloByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0:0.#} Mo.
        /// </summary>
        public static string Misc_SizeUnitTemplate_MegaByte {
            get {
                return ResourceManager.GetString("Misc_SizeUnitTemplate_MegaByte", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à o.
        /// </summary>
        public static string General_Bytes {
            get {
                return ResourceManager.GetString("General_Bytes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En attente du client {0}....
        /// </summary>
        public static string SynchronizationMain_WaitingForClientATemplate {
            get {
                return ResourceManager.GetString("SynchronizationMain_WaitingForClientATemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La synchronisation a été interrompue. Veuillez vérifier entièrement vos éléments.
        /// </summary>
        public static string SynchronizationMain_SynchronizationAborted {
            get {
                return ResourceManager.GetString("SynchronizationMain_SynchronizationAborted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En cours d&apos;interruption de la synchronisation.
        /// </summary>
        public static string SynchronizationMain_SynchronizationAbortRequested {
            get {
                return ResourceManager.GetString("SynchronizationMain_SynchronizationAbortRequested", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur s&apos;est produite lors de la synchronisation. Veuillez vérifier tous vos éléments.
        /// </summary>
        public static string SynchronizationMain_SynchronizationError {
            get {
                return ResourceManager.GetString("SynchronizationMain_SynchronizationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Interrompre la synchronisation ?.
        /// </summary>
        public static string SynchronizationMain_AbortSynchronization_Title {
            get {
                return ResourceManager.GetString("SynchronizationMain_AbortSynchronization_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez demandé l&apos;arrêt de la synchronisation. L&apos;opération en cours ne sera pas interrompue. Souhaitez vous continuer ?.
        /// </summary>
        public static string SynchronizationMain_AbortSynchronization_Message {
            get {
                return ResourceManager.GetString("SynchronizationMain_AbortSynchronization_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à OK.
        /// </summary>
        internal static string MessageBox_OK {
            get {
                return ResourceManager.GetString("MessageBox_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Oui.
        /// </summary>
        internal static string MessageBox_Yes {
            get {
                return ResourceManager.GetString("MessageBox_Yes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Non.
        /// </summary>
        internal static string MessageBox_No {
            get {
                return ResourceManager.GetString("MessageBox_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string MessageBox_Cancel {
            get {
                return ResourceManager.GetString("MessageBox_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Votre avis nous intéresse !.
        /// </summary>
        internal static string RatingPrompt_Title {
            get {
                return ResourceManager.GetString("RatingPrompt_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Souhaitez-vous donner votre avis sur ByteSync ?.
        /// </summary>
        internal static string RatingPrompt_Message {
            get {
                return ResourceManager.GetString("RatingPrompt_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Noter maintenant.
        /// </summary>
        internal static string RatingPrompt_RateNow {
            get {
                return ResourceManager.GetString("RatingPrompt_RateNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Me demander plus tard.
        /// </summary>
        internal static string RatingPrompt_AskLater {
            get {
                return ResourceManager.GetString("RatingPrompt_AskLater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ne plus me demander.
        /// </summary>
        internal static string RatingPrompt_DoNotAskAgain {
            get {
                return ResourceManager.GetString("RatingPrompt_DoNotAskAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter ByteSync ?.
        /// </summary>
        public static string MainWindow_OnClose_ConfirmTitle {
            get {
                return ResourceManager.GetString("MainWindow_OnClose_ConfirmTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une session est en cours. Pouvez-vous confirmer la fermeture de la fenêtre en quittant la session en cours ?.
        /// </summary>
        public static string MainWindow_OnClose_ConfirmMessage {
            get {
                return ResourceManager.GetString("MainWindow_OnClose_ConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action non autorisée.
        /// </summary>
        public static string SessionQuitChecker_CanNotQuit_Title {
            get {
                return ResourceManager.GetString("SessionQuitChecker_CanNotQuit_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une synchronisation est presque terminée mais n&apos;a pas été vérifiée dans son intégralité. Merci de vérifier que toutes les actions ont bien été traitées avant de quitter la session..
        /// </summary>
        public static string SessionQuitChecker_CanNotQuit_Message {
            get {
                return ResourceManager.GetString("SessionQuitChecker_CanNotQuit_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter la session cloud ?.
        /// </summary>
        public static string SessionQuitChecker_QuitCloudActivated_Title {
            get {
                return ResourceManager.GetString("SessionQuitChecker_QuitCloudActivated_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous êtes l&apos;initiateur de la session cloud. Si vous quittez la session, la synchronisation pour tous les participants sera interrompue. Pouvez-vous confirmer ?.
        /// </summary>
        public static string SessionQuitChecker_QuitCloudActivated_Message {
            get {
                return ResourceManager.GetString("SessionQuitChecker_QuitCloudActivated_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter la session locale ?.
        /// </summary>
        public static string SessionQuitChecker_QuitLocalActivated_Title {
            get {
                return ResourceManager.GetString("SessionQuitChecker_QuitLocalActivated_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si vous quittez la session, le recensement réalisé ainsi que les deltas éventuellement calculés seront perdus. Pouvez-vous confirmer ?.
        /// </summary>
        public static string SessionQuitChecker_QuitLocalActivated_Message {
            get {
                return ResourceManager.GetString("SessionQuitChecker_QuitLocalActivated_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter la session ?.
        /// </summary>
        public static string SessionQuitChecker_QuitNonActivated_Title {
            get {
                return ResourceManager.GetString("SessionQuitChecker_QuitNonActivated_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si vous quittez cette session en cours de recensement, les informations éventuellement recensées seront définitivement perdues. Pouvez-vous confirmer ?.
        /// </summary>
        public static string SessionQuitChecker_QuitNonActivated_Message {
            get {
                return ResourceManager.GetString("SessionQuitChecker_QuitNonActivated_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à EN COURS.
        /// </summary>
        public static string ComparisonResult_WaitingForResults {
            get {
                return ResourceManager.GetString("ComparisonResult_WaitingForResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Elle doit comporter au moins 2 participants..
        /// </summary>
        public static string InventoryProcess_LessThan2Members {
            get {
                return ResourceManager.GetString("InventoryProcess_LessThan2Members", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Elle doit comporter au moins 2 participants avec des données à synchroniser. Un participant peut ne pas avoir de données à recenser.
        /// </summary>
        public static string InventoryProcess_LessThan2MembersWithDataToSynchronize {
            get {
                return ResourceManager.GetString("InventoryProcess_LessThan2MembersWithDataToSynchronize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Un problème technique empêche l&apos;analyse de la session. Merci de réessayer ultérieurement. Si le problème persiste, merci de contacter le support ByteSync..
        /// </summary>
        public static string InventoryProcess_UndefinedSession {
            get {
                return ResourceManager.GetString("InventoryProcess_UndefinedSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Un problème technique empêche l&apos;analyse de la session. Merci de réessayer ultérieurement. Si le problème persiste,; merci de contacter le support ByteSync..
        /// </summary>
        public static string InventoryProcess_UndefinedSettings {
            get {
                return ResourceManager.GetString("InventoryProcess_UndefinedSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas été trouvée. Assurez vous de l&apos;exactitude de ses informations ou recréez une session..
        /// </summary>
        public static string InventoryProcess_SessionNotFound {
            get {
                return ResourceManager.GetString("InventoryProcess_SessionNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Elle ne doit pas comporter plus de {0} participants..
        /// </summary>
        public static string InventoryProcess_MoreThan5Members {
            get {
                return ResourceManager.GetString("InventoryProcess_MoreThan5Members", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu être créée. Une erreur inconnue s&apos;est produite. Veuillez réessayer ultérieurement..
        /// </summary>
        public static string InventoryProcess_UnknownError {
            get {
                return ResourceManager.GetString("InventoryProcess_UnknownError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Au moins un participant ne dispose pas de données à recenser..
        /// </summary>
        public static string InventoryProcess_AtLeastOneDataNodeWithNoDataSource {
            get {
                return ResourceManager.GetString("InventoryProcess_AtLeastOneDataNodeWithNoDataSource", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à dossier.
        /// </summary>
        public static string General_Directory {
            get {
                return ResourceManager.GetString("General_Directory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à fichier.
        /// </summary>
        public static string General_File {
            get {
                return ResourceManager.GetString("General_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à dossiers.
        /// </summary>
        public static string General_Directories {
            get {
                return ResourceManager.GetString("General_Directories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à fichiers.
        /// </summary>
        public static string General_Files {
            get {
                return ResourceManager.GetString("General_Files", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à ou.
        /// </summary>
        public static string General_or {
            get {
                return ResourceManager.GetString("General_or", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Elle doit comporter au moins 2 sources de données..
        /// </summary>
        public static string InventoryProcess_LessThan2DataSources {
            get {
                return ResourceManager.GetString("InventoryProcess_LessThan2DataSources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Elle ne doit pas comporter plus de {0} sources de données..
        /// </summary>
        public static string InventoryProcess_MoreThan5DataSources {
            get {
                return ResourceManager.GetString("InventoryProcess_MoreThan5DataSources", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Elle doit comporter réunir au moins 2 participants..
        /// </summary>
        public static string InventoryProcess_LessThan2DataNodes {
            get {
                return ResourceManager.GetString("InventoryProcess_LessThan2DataNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Elle ne doit pas comporter plus de {0} sources de données..
        /// </summary>
        public static string InventoryProcess_MoreThan5DataNodes {
            get {
                return ResourceManager.GetString("InventoryProcess_MoreThan5DataNodes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La session n&apos;a pas pu démarrer. Selon le paramétrage d&apos;une des sources de données concernées, la session devrait démarrer automatiquement d&apos;ici quelques instants..
        /// </summary>
        public static string InventoryProcess_WaitingForAutomaticStart_CloudSession {
            get {
                return ResourceManager.GetString("InventoryProcess_WaitingForAutomaticStart_CloudSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le recensement n&apos;a pas pu démarrer. Selon le paramétrage d&apos;une des sources de données concernées, le recensement devrait démarrer automatiquement d&apos;ici quelques instants..
        /// </summary>
        public static string InventoryProcess_WaitingForAutomaticStart_LocalSession {
            get {
                return ResourceManager.GetString("InventoryProcess_WaitingForAutomaticStart_LocalSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La synchronisation n&apos;a pas pu démarrer. Selon le paramétrage d&apos;une des sources de données concernées, la synchronisation devrait démarrer automatiquement d&apos;ici quelques instants..
        /// </summary>
        public static string SynchronizationMain_WaitingForAutomaticStart_CloudSession {
            get {
                return ResourceManager.GetString("SynchronizationMain_WaitingForAutomaticStart_CloudSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La synchronisation n&apos;a pas pu démarrer. Elle devrait démarrer automatiquement d&apos;ici quelques instants..
        /// </summary>
        public static string SynchronizationMain_WaitingForAutomaticStart_LocalSession {
            get {
                return ResourceManager.GetString("SynchronizationMain_WaitingForAutomaticStart_LocalSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur inconnue s&apos;est produite.
        /// </summary>
        public static string General_MessageBox_UnknownError_Title {
            get {
                return ResourceManager.GetString("General_MessageBox_UnknownError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur non référencée est survenue en interne. Merci de contacter le support en joignant les fichiers journaux de l&apos;application afin de nous permettre de corriger le problème. Merci..
        /// </summary>
        public static string General_MessageBox_UnknownError_Message {
            get {
                return ResourceManager.GetString("General_MessageBox_UnknownError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chemins identiques ou en conflit.
        /// </summary>
        public static string DataSourceChecker_SubPathError_Title {
            get {
                return ResourceManager.GetString("DataSourceChecker_SubPathError_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins deux sélections comportent des chemins identiques ou des chemins de l&apos;un sont inclus dans ceux de l&apos;aurtre (fonctionnement des sous-arborescences activé). Merci de modifier la sélection..
        /// </summary>
        public static string DataSourceChecker_SubPathError_Message {
            get {
                return ResourceManager.GetString("DataSourceChecker_SubPathError_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impossible de recommencer.
        /// </summary>
        public static string SessionQuitChecker_CanNotRestart_Title {
            get {
                return ResourceManager.GetString("SessionQuitChecker_CanNotRestart_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une synchronisation est presque terminée mais n&apos;a pas été vérifiée dans son intégralité. Merci de vérifier que toutes les actions ont bien été traitées avant de recommencer une session..
        /// </summary>
        public static string SessionQuitChecker_CanNotRestart_Message {
            get {
                return ResourceManager.GetString("SessionQuitChecker_CanNotRestart_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recommencer la session cloud ?.
        /// </summary>
        public static string SessionQuitChecker_RestartCloudActivated_Title {
            get {
                return ResourceManager.GetString("SessionQuitChecker_RestartCloudActivated_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous êtes l&apos;initiateur de la session cloud.<LineBreak/><LineBreak/>Si vous confirmez, une nouvelle session sera démarrée. Les éléments de la session en cours seront perdus mais la session en cours sera réinitialisée et pourra continuer à être utilisées par les membres présents dans cette session..
        /// </summary>
        public static string SessionQuitChecker_RestartCloudActivated_Message {
            get {
                return ResourceManager.GetString("SessionQuitChecker_RestartCloudActivated_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Recommencer la session locale ?.
        /// </summary>
        public static string SessionQuitChecker_RestartLocalActivated_Title {
            get {
                return ResourceManager.GetString("SessionQuitChecker_RestartLocalActivated_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si vous confirmez, la session en cours sera interrompue. Les informations éventuellement recensées, et les deltas, seront perdus. Vous retournerez sur l&apos;écran d&apos;accueil..
        /// </summary>
        public static string SessionQuitChecker_RestartLocalActivated_Message {
            get {
                return ResourceManager.GetString("SessionQuitChecker_RestartLocalActivated_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Quitter la session ?.
        /// </summary>
        public static string SessionQuitChecker_RestartNonActivated_Title {
            get {
                return ResourceManager.GetString("SessionQuitChecker_RestartNonActivated_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Si vous confirmez, la session en cours sera interrompue. Les informations éventuellement recensées seront perdues. Vous retournerez sur l&apos;écran d&apos;accueil..
        /// </summary>
        public static string SessionQuitChecker_RestartNonActivated_Message {
            get {
                return ResourceManager.GetString("SessionQuitChecker_RestartNonActivated_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Renouveler la clé publique ?.
        /// </summary>
        public static string TrustedPublicKeyView_RenewPublicKey_Title {
            get {
                return ResourceManager.GetString("TrustedPublicKeyView_RenewPublicKey_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette action permet de changer le mot de passe associé à une clé de confiance. Bien que ce ne soit pas nécessaire, cette action peut être utile dans les cas suivant :
        ///- La clé a été compromise et vous voulez en empêcher l&apos;utilisation.
        ///- Vous utilisez une seule clé de confiance pour tous les clients et vous voulez renforcer la sécurité dans un groupe différent.
        ///- Une autre raison particulière justifie cette action.
        ///Pouvez-vous confirmer le remplacement de cette clé ?.
        /// </summary>
        public static string TrustedPublicKeyView_RenewPublicKey_Message {
            get {
                return ResourceManager.GetString("TrustedPublicKeyView_RenewPublicKey_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer la clé de confiance ?.
        /// </summary>
        public static string TrustedPublicKeyView_DeleteTrustedPublicKey_Title {
            get {
                return ResourceManager.GetString("TrustedPublicKeyView_DeleteTrustedPublicKey_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La suppression d&apos;une clé de confiance empêche son utilisation mais ne la rend pas inutilisable car le fichier de configuration de clé privé associé a une mise à jour est toujours existant. La seule façon de s&apos;assurer d&apos;une suppression complète est de supprimer aussi le fichier de configuration (après l&apos;avoir sauvegardé) et ses copies éventuelles sur les autres postes utilisant cette clé. Pouvez-vous confirmer la suppression de cette clé de confiance ?.
        /// </summary>
        public static string TrustedPublicKeyView_DeleteTrustedPublicKey_Message {
            get {
                return ResourceManager.GetString("TrustedPublicKeyView_DeleteTrustedPublicKey_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette mise à jour est obligatoire.
        /// </summary>
        public static string SoftwareVersionViewModel_Mandatory {
            get {
                return ResourceManager.GetString("SoftwareVersionViewModel_Mandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Cette mise à jour est recommandée.
        /// </summary>
        public static string SoftwareVersionViewModel_Recommended {
            get {
                return ResourceManager.GetString("SoftwareVersionViewModel_Recommended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  Cette mise à jour est optionnelle.
        /// </summary>
        public static string SoftwareVersionViewModel_Optional {
            get {
                return ResourceManager.GetString("SoftwareVersionViewModel_Optional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Téléchargement...
        /// </summary>
        public static string UpdateDetails_Downloading {
            get {
                return ResourceManager.GetString("UpdateDetails_Downloading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à !.
        /// </summary>
        public static string ContentIdentity_AccessIssueShortLabel {
            get {
                return ResourceManager.GetString("ContentIdentity_AccessIssueShortLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Extraction...
        /// </summary>
        public static string UpdateDetails_Extracting {
            get {
                return ResourceManager.GetString("UpdateDetails_Extracting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Redémarrage de l&apos;application...
        /// </summary>
        public static string UpdateDetails_RestartingApplication {
            get {
                return ResourceManager.GetString("UpdateDetails_RestartingApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mise à jour des fichiers...
        /// </summary>
        public static string UpdateDetails_UpdatingFiles {
            get {
                return ResourceManager.GetString("UpdateDetails_UpdatingFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sauvegarde des fichiers existants...
        /// </summary>
        public static string UpdateDetails_BackingUpExistingFiles {
            get {
                return ResourceManager.GetString("UpdateDetails_BackingUpExistingFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déplacement des nouveaux fichiers...
        /// </summary>
        public static string UpdateDetails_MovingNewFiles {
            get {
                return ResourceManager.GetString("UpdateDetails_MovingNewFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur empêche le démarrage de ByteSync.
        /// </summary>
        public static string ErrorView_ErrorMessage {
            get {
                return ResourceManager.GetString("ErrorView_ErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nom.
        /// </summary>
        public static string LinkingKeys_Name {
            get {
                return ResourceManager.GetString("LinkingKeys_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Chemin relatif.
        /// </summary>
        public static string LinkingKeys_RelativePath {
            get {
                return ResourceManager.GetString("LinkingKeys_RelativePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Arborescence.
        /// </summary>
        public static string MatchingModes_Flat {
            get {
                return ResourceManager.GetString("MatchingModes_Flat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Sous-arborescences.
        /// </summary>
        public static string MatchingModes_Tree {
            get {
                return ResourceManager.GetString("MatchingModes_Tree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mode de fonctionnement.
        /// </summary>
        public static string SessionSettings_MatchingMode {
            get {
                return ResourceManager.GetString("SessionSettings_MatchingMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action ciblée.
        /// </summary>
        public static string SynchronizationActionView_Letter_Targeted {
            get {
                return ResourceManager.GetString("SynchronizationActionView_Letter_Targeted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Action issue de la règle.
        /// </summary>
        public static string SynchronizationActionView_Letter_Rule {
            get {
                return ResourceManager.GetString("SynchronizationActionView_Letter_Rule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à En attente d&apos;un membre dans la session....
        /// </summary>
        public static string LobbyMemberStatus_WaitingForJoin {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_WaitingForJoin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le membre a rejoint la session avec succès et est en attente de la validation de son environnement de confiance (clés de confiance)....
        /// </summary>
        public static string LobbyMemberStatus_Joined {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_Joined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La membre a rejoint la session mais la clé de confiance utilisée n&apos;est pas reconnue par tous les postes en place. Merci de vérifier la validité de cette clé ou contactez la personne utilisant cette clé afin d&apos;harmoniser cette configuration..
        /// </summary>
        public static string LobbyMemberStatus_TrustCheckError {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_TrustCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le membre a rejoint la session avec succès et validé son environnement de confiance (clés de confiance). Il est toujours possible d&apos;exclure ce membre de la session en le retirant via.
        /// </summary>
        public static string LobbyMemberStatus_CheckSuccess {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_CheckSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vérifications de sécurité en cours.
        /// </summary>
        public static string LobbyMemberStatus_SecurityChecksInProgress {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_SecurityChecksInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur empêche l&apos;identification des clés de confiance. Cela empêche le démarrage de la session..
        /// </summary>
        public static string LobbyMemberStatus_CrossCheckError {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_CrossCheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Le membre a rejoint la session avec succès mais n&apos;est pas autorisé à opérer des sauvegardes ni des protections..
        /// </summary>
        public static string LobbyMemberStatus_JoinedSession {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_JoinedSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous avez créé cette session. Surveillez les membres qui la rejoignent. Vous pouvez à tout moment supprimer de la session un membre que vous ne reconnaitriez pas.
        /// </summary>
        public static string LobbyMemberStatus_CreatedSession {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_CreatedSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une erreur inattendue est apparue. Vous pouvez vous retirer de la session pour la quitter en toute sécurité..
        /// </summary>
        public static string LobbyMemberStatus_UnexpectedError {
            get {
                return ResourceManager.GetString("LobbyMemberStatus_UnexpectedError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Portable.
        /// </summary>
        public static string DeploymentMode_Portable {
            get {
                return ResourceManager.GetString("DeploymentMode_Portable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Installation.
        /// </summary>
        public static string DeploymentMode_Installation {
            get {
                return ResourceManager.GetString("DeploymentMode_Installation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour pouvoir démarrer, vous avez besoin d&apos;un environnement de confiance. Le moyen le plus simple est d&apos;importer une clé de confiance en provenance d&apos;un utilisateur de votre environnement. Vous pouvez aussi copier une clé de confiance en provenance d&apos;un autre de vos équipements ou en créer une nouvelle..
        /// </summary>
        public static string AddTrustedClient_Introduction_OnSessionMemberSide {
            get {
                return ResourceManager.GetString("AddTrustedClient_Introduction_OnSessionMemberSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pour pouvoir démarrer, vous avez besoin d&apos;un environnement de confiance. Le moyen le plus simple est d&apos;importer une clé de confiance en provenance d&apos;un utilisateur de votre environnement. Vous pouvez aussi copier une clé de confiance en provenance d&apos;un autre de vos équipements ou en créer une nouvelle..
        /// </summary>
        public static string AddTrustedClient_Introduction_OnJoiningMemberSide {
            get {
                return ResourceManager.GetString("AddTrustedClient_Introduction_OnJoiningMemberSide", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Session cloud.
        /// </summary>
        public static string ProfileType_CloudSession {
            get {
                return ResourceManager.GetString("ProfileType_CloudSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Session locale.
        /// </summary>
        public static string ProfileType_LocalSession {
            get {
                return ResourceManager.GetString("ProfileType_LocalSession", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Remplir la session.
        /// </summary>
        public static string ExecutionMode_LoadOnly {
            get {
                return ResourceManager.GetString("ExecutionMode_LoadOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrer le recensement.
        /// </summary>
        public static string ExecutionMode_RunInventory {
            get {
                return ResourceManager.GetString("ExecutionMode_RunInventory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrer la synchronisation.
        /// </summary>
        public static string ExecutionMode_RunSynchronization {
            get {
                return ResourceManager.GetString("ExecutionMode_RunSynchronization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Supprimer le profil.
        /// </summary>
        public static string ProfilesView_DeleteProfile_Title {
            get {
                return ResourceManager.GetString("ProfilesView_DeleteProfile_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pouvez-vous confirmer la suppression de ce profil ?.
        /// </summary>
        public static string ProfilesView_DeleteProfile_Message {
            get {
                return ResourceManager.GetString("ProfilesView_DeleteProfile_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouveau profil reçu.
        /// </summary>
        public static string SessionProfileManager_OnReceivedCloudSessionProfile_Title {
            get {
                return ResourceManager.GetString("SessionProfileManager_OnReceivedCloudSessionProfile_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un nouveau profil vient d&apos;être reçu. Vous pouvez le retrouver dans l&apos;écran d&apos;accueil..
        /// </summary>
        public static string SessionProfileManager_OnReceivedCloudSessionProfile_Message {
            get {
                return ResourceManager.GetString("SessionProfileManager_OnReceivedCloudSessionProfile_Message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les détails du profil n&apos;ont pas pu être chargés..
        /// </summary>
        public static string ImportRulesFromProfileView_CanNotLoadProfileDetails {
            get {
                return ResourceManager.GetString("ImportRulesFromProfileView_CanNotLoadProfileDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les règles de synchronisation n&apos;ont pas pu être récupérées..
        /// </summary>
        public static string ImportRulesFromProfileView_CanNotApplySynchronizationRules {
            get {
                return ResourceManager.GetString("ImportRulesFromProfileView_CanNotApplySynchronizationRules", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Janvier.
        /// </summary>
        public static string General_January {
            get {
                return ResourceManager.GetString("General_January", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Février.
        /// </summary>
        public static string General_February {
            get {
                return ResourceManager.GetString("General_February", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mars.
        /// </summary>
        public static string General_March {
            get {
                return ResourceManager.GetString("General_March", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Avril.
        /// </summary>
        public static string General_April {
            get {
                return ResourceManager.GetString("General_April", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mai.
        /// </summary>
        public static string General_May {
            get {
                return ResourceManager.GetString("General_May", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Juin.
        /// </summary>
        public static string General_June {
            get {
                return ResourceManager.GetString("General_June", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Juillet.
        /// </summary>
        public static string General_July {
            get {
                return ResourceManager.GetString("General_July", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Août.
        /// </summary>
        public static string General_August {
            get {
                return ResourceManager.GetString("General_August", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Septembre.
        /// </summary>
        public static string General_September {
            get {
                return ResourceManager.GetString("General_September", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Octobre.
        /// </summary>
        public static string General_October {
            get {
                return ResourceManager.GetString("General_October", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Novembre.
        /// </summary>
        public static string General_November {
            get {
                return ResourceManager.GetString("General_November", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Décembre.
        /// </summary>
        public static string General_December {
            get {
                return ResourceManager.GetString("General_December", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  {0} {1} :.
        /// </summary>
        public static string General_MonthYearColon {
            get {
                return ResourceManager.GetString("General_MonthYearColon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {0} {1}.
        /// </summary>
        public static string General_MonthYear {
            get {
                return ResourceManager.GetString("General_MonthYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Mois de {0}.
        /// </summary>
        public static string AccountDetails_MonthlyLimit {
            get {
                return ResourceManager.GetString("AccountDetails_MonthlyLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connecté.
        /// </summary>
        public static string ConnectionStatus_Connected {
            get {
                return ResourceManager.GetString("ConnectionStatus_Connected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Déconnecté.
        /// </summary>
        public static string ConnectionStatus_Disconnected {
            get {
                return ResourceManager.GetString("ConnectionStatus_Disconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion...
        /// </summary>
        public static string ConnectionStatus_Connecting {
            get {
                return ResourceManager.GetString("ConnectionStatus_Connecting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Connexion en echec.
        /// </summary>
        public static string ConnectionStatus_ConnectionFailed {
            get {
                return ResourceManager.GetString("ConnectionStatus_ConnectionFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Pas de connexion.
        /// </summary>
        public static string ConnectionStatus_NotConnected {
            get {
                return ResourceManager.GetString("ConnectionStatus_NotConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Nouvel essai de connexion dans quelques instants....
        /// </summary>
        public static string ConnectionStatus_RetryConnectingSoon {
            get {
                return ResourceManager.GetString("ConnectionStatus_RetryConnectingSoon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Inconnu.
        /// </summary>
        public static string ConnectionStatus_Unkown {
            get {
                return ResourceManager.GetString("ConnectionStatus_Unkown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Des éléments doivent être corrigés ou complétés pour pouvoir enregistrer cette action.
        /// </summary>
        internal static string TargetedActionEditionGlobal_ActionIssues {
            get {
                return ResourceManager.GetString("TargetedActionEditionGlobal_ActionIssues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Impacte.
        /// </summary>
        internal static string TargetedActionEditionGlobal_AffectedItemsTooltip {
            get {
                return ResourceManager.GetString("TargetedActionEditionGlobal_AffectedItemsTooltip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Au moins une source a une erreur d&apos;analyse : {0}.
        /// </summary>
        internal static string ValidationFailure_AtLeastOneTargetsHasAnalysisError {
            get {
                return ResourceManager.GetString("ValidationFailure_AtLeastOneTargetsHasAnalysisError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un élément déjà impliqué dans une autre action ne peut pas être supprimé dans cette action (utilisé comme destination dans : {0}).
        /// </summary>
        internal static string ValidationFailure_CannotDeleteItemAlreadyUsedInAnotherAction {
            get {
                return ResourceManager.GetString("ValidationFailure_CannotDeleteItemAlreadyUsedInAnotherAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un élément en cours de suppression ne peut pas être à l&apos;origine d&apos;une autre action (source utilisée dans : {0}).
        /// </summary>
        internal static string ValidationFailure_CannotOperateOnItemBeingDeleted {
            get {
                return ResourceManager.GetString("ValidationFailure_CannotOperateOnItemBeingDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;opération de création est autorisée et ne peut porter que sur des dossiers..
        /// </summary>
        internal static string ValidationFailure_CreateOperationOnFileNotAllowed {
            get {
                return ResourceManager.GetString("ValidationFailure_CreateOperationOnFileNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une opération de création nécessite un dossier cible..
        /// </summary>
        internal static string ValidationFailure_CreateOperationRequiresDirectoryTarget {
            get {
                return ResourceManager.GetString("ValidationFailure_CreateOperationRequiresDirectoryTarget", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La destination est déjà utilisée comme cible d&apos;une action non complémentaire (actions existantes : {0}).
        /// </summary>
        internal static string ValidationFailure_DestinationAlreadyUsedByNonComplementaryAction {
            get {
                return ResourceManager.GetString("ValidationFailure_DestinationAlreadyUsedByNonComplementaryAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Un élément utilisé comme destination ne peut pas être à l&apos;origine d&apos;une autre action (sources utilisées dans : {0}).
        /// </summary>
        internal static string ValidationFailure_DestinationCannotBeSourceOfAnotherAction {
            get {
                return ResourceManager.GetString("ValidationFailure_DestinationCannotBeSourceOfAnotherAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une destination à supprimer est requise pour cette action..
        /// </summary>
        internal static string ValidationFailure_DestinationRequiredForCreateOperation {
            get {
                return ResourceManager.GetString("ValidationFailure_DestinationRequiredForCreateOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une destination à supprimer est requise pour cette action..
        /// </summary>
        internal static string ValidationFailure_DestinationRequiredForDeleteOperation {
            get {
                return ResourceManager.GetString("ValidationFailure_DestinationRequiredForDeleteOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une destination sur laquelle opérer est requise pour cette action..
        /// </summary>
        internal static string ValidationFailure_DestinationRequiredForSynchronizeOperation {
            get {
                return ResourceManager.GetString("ValidationFailure_DestinationRequiredForSynchronizeOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette action existe déjà. La représenter serait redondant..
        /// </summary>
        internal static string ValidationFailure_DuplicateActionNotAllowed {
            get {
                return ResourceManager.GetString("ValidationFailure_DuplicateActionNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La source ne peut avoir qu&apos;une seule identité d&apos;impactée..
        /// </summary>
        internal static string ValidationFailure_SourceHasMultipleIdentities {
            get {
                return ResourceManager.GetString("ValidationFailure_SourceHasMultipleIdentities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;élément source est manquant..
        /// </summary>
        internal static string ValidationFailure_SourceMissing {
            get {
                return ResourceManager.GetString("ValidationFailure_SourceMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une action non ciblée ne peut pas être ajoutée en plus d&apos;une action &apos;Ne rien faire&apos; : toutes les source sont déjà affectés par un action &apos;Ne rien faire&apos; (action existante : {0}, cible affectée : {1}).
        /// </summary>
        internal static string ValidationFailure_NonTargetedActionNotAllowedWithExistingDoNothingAction {
            get {
                return ResourceManager.GetString("ValidationFailure_NonTargetedActionNotAllowedWithExistingDoNothingAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les deux éléments ont un contenu identique, rien à copier..
        /// </summary>
        internal static string ValidationFailure_NothingToCopyContentIdentical {
            get {
                return ResourceManager.GetString("ValidationFailure_NothingToCopyContentIdentical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Les deux éléments ont un contenu et une date identiques, rien à copier..
        /// </summary>
        internal static string ValidationFailure_NothingToCopyContentAndDateIdentical {
            get {
                return ResourceManager.GetString("ValidationFailure_NothingToCopyContentAndDateIdentical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La source ne peut pas être impactée par une autre action (destinations impactées dans : {0}).
        /// </summary>
        internal static string ValidationFailure_SourceCannotBeDestinationOfAnotherAction {
            get {
                return ResourceManager.GetString("ValidationFailure_SourceCannotBeDestinationOfAnotherAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à La source a une erreur d&apos;analyse : {0}.
        /// </summary>
        internal static string ValidationFailure_SourceHasAnalysisError {
            get {
                return ResourceManager.GetString("ValidationFailure_SourceHasAnalysisError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune source ne devrait être spécifiée pour cette opération de création..
        /// </summary>
        internal static string ValidationFailure_SourceNotAllowedForCreateOperation {
            get {
                return ResourceManager.GetString("ValidationFailure_SourceNotAllowedForCreateOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Aucune source ne devrait être spécifiée pour cette opération de suppression..
        /// </summary>
        internal static string ValidationFailure_SourceNotAllowedForDeleteOperation {
            get {
                return ResourceManager.GetString("ValidationFailure_SourceNotAllowedForDeleteOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une source est requise pour cette action..
        /// </summary>
        internal static string ValidationFailure_SourceRequiredForSynchronizeOperation {
            get {
                return ResourceManager.GetString("ValidationFailure_SourceRequiredForSynchronizeOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette opération n&apos;est pas autorisée sur des éléments de dossier..
        /// </summary>
        internal static string ValidationFailure_SynchronizeOperationOnDirectoryNotAllowed {
            get {
                return ResourceManager.GetString("ValidationFailure_SynchronizeOperationOnDirectoryNotAllowed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Cette cible est déjà présente.
        /// </summary>
        internal static string ValidationFailure_TargetAlreadyExistsForCreateOperation {
            get {
                return ResourceManager.GetString("ValidationFailure_TargetAlreadyExistsForCreateOperation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à L&apos;élément cible devrait être un fichier..
        /// </summary>
        internal static string ValidationFailure_TargetFileNotPresent {
            get {
                return ResourceManager.GetString("ValidationFailure_TargetFileNotPresent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Une cible est requise pour cette opération mais elle n&apos;est pas présente..
        /// </summary>
        internal static string ValidationFailure_TargetRequiredForSynchronizeDateOrDelete {
            get {
                return ResourceManager.GetString("ValidationFailure_TargetRequiredForSynchronizeDateOrDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à élément.
        /// </summary>
        internal static string ValidationFailure_ItemSingular {
            get {
                return ResourceManager.GetString("ValidationFailure_ItemSingular", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à éléments.
        /// </summary>
        internal static string ValidationFailure_ItemPlural {
            get {
                return ResourceManager.GetString("ValidationFailure_ItemPlural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Confirmation de synchronisation.
        /// </summary>
        internal static string SynchronizationConfirmation_Title {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous vous apprêtez à effectuer : {0} actions de synchronisation.
        /// </summary>
        internal static string SynchronizationConfirmation_TotalActions_One {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_TotalActions_One", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vous vous apprêtez à effectuer : {0} actions de synchronisation.
        /// </summary>
        internal static string SynchronizationConfirmation_TotalActions_Many {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_TotalActions_Many", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce traitement représente {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_TotalSize {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_TotalSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce traitement représente {0} avec {1} en delta..
        /// </summary>
        internal static string SynchronizationConfirmation_TotalSizeWithDelta_One {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_TotalSizeWithDelta_One", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ce traitement représente {0} avec {1} en delta..
        /// </summary>
        internal static string SynchronizationConfirmation_TotalSizeWithDelta_Many {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_TotalSizeWithDelta_Many", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Vers le côté.
        /// </summary>
        internal static string SynchronizationConfirmation_ToDestination {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_ToDestination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  - créations : {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_CreateCount_One {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_CreateCount_One", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  - créations : {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_CreateCount_Many {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_CreateCount_Many", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  - actions de synchronisation de contenus : {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_SyncContentCount_One {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_SyncContentCount_One", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  - actions de synchronisation de contenus : {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_SyncContentCount_Many {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_SyncContentCount_Many", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  - actions de synchronisation de dates : {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_SyncDateCount_One {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_SyncDateCount_One", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  - actions de synchronisation de dates : {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_SyncDateCount_Many {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_SyncDateCount_Many", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  - suppressions : {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_DeleteCount_One {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_DeleteCount_One", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  - suppressions : {0}.
        /// </summary>
        internal static string SynchronizationConfirmation_DeleteCount_Many {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_DeleteCount_Many", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Démarrer la synchronisation.
        /// </summary>
        internal static string SynchronizationConfirmation_Confirm {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Annuler.
        /// </summary>
        internal static string SynchronizationConfirmation_Cancel {
            get {
                return ResourceManager.GetString("SynchronizationConfirmation_Cancel", resourceCulture);
            }
        }
    }
}
