/*
 * Holds string constants and one static array for the rest of the game: level keys, dialog item
 * names, a share text, two groups under the same flurry heading, families of LOCKED keys beside
 * their prefix constants, store identifiers and dialog names. Nothing here reads or writes them;
 * other scripts refer to them as AppConstants.NAME, so renaming an identifier breaks those
 * references, while editing a value changes every use at once.
 */
using UnityEngine;
/// <summary>
/// It derives from MonoBehaviour but declares no Unity callbacks or instance fields; const members
/// are implicitly static, so they are read through the type name without attaching the component.
/// The C# compiler copies each const value into the code that references it, so an edited value
/// reaches other assemblies only after they are rebuilt.
/// </summary>
public class AppConstants: MonoBehaviour {
	public const string isLevel21Locked = "isLevel2" ;
	/// <summary>
	/// From level 3 on, each key's value is identical to its identifier, for example isLevel4Locked
	/// holds "isLevel4Locked".
	/// </summary>
	public const string isLevel3Locked = "isLevel3Locked";
	public const string isLevel4Locked = "isLevel4Locked";
	public const string isLevel5Locked = "isLevel5Locked";
	/// <summary>
	/// Values here are not derived from their identifiers: DIALOG_ITEM_STETHOSCOP holds
	/// "stethoscope" and DIALOG_ITEM_BACKGROUND holds "back", so search by value when tracing where
	/// a key is used.
	/// </summary>
	public const string DIALOG_ITEM_MASK = "Mask";
	public const string DIALOG_ITEM_CLOTH = "Cloth";
	public const string DIALOG_ITEM_STETHOSCOP = "stethoscope";
	public const string DIALOG_ITEM_BANDAGE = "bandage";
	public const string DIALOG_ITEM_HAT = "Hat";
	public const string DIALOG_ITEM_HEALER = "HEALER";
	public const string DIALOG_ITEM_SCIOR = "SCIOR";
	public const string DIALOG_ITEM_MOUTH = "mouth";
	/// <summary>
	/// Differs from DIALOG_ITEM_HAT only in case; C# == and default string comparers are ordinal
	/// and case-sensitive, so "Hat" and "hat" are two different keys.
	/// </summary>
	public const string DIALOG_ITEM_HATS = "hat";
	public const string DIALOG_ITEM_LENS = "lens";
	public const string DIALOG_ITEM_DRESSES = "dresses";
	public const string DIALOG_ITEM_BACKGROUND = "back";
	public const string DIALOG_ITEM_THUMB_BANDAGE = "thumbbandages";
	public const string DIALOG_ITEM_FINGER_BANDAGE = "fingerbandages";
	public const string IS_FIRST_TIME = "isFirstTime";
	/// <summary>
	/// The \n escape puts a line break inside the value, so the text shows on two lines. The curly
	/// quotes and dash are non-ASCII characters, so the source file must stay in an encoding such
	/// as UTF-8 that keeps them.
	/// </summary>
	public const string FACEBOOK_TEXT = "“Lets make some deliciously mouthwatering frozen desserts. Download Ice Cream Maker – Kitchen Fever and run your very own Ice Cream parlor”\nhttps://play.google.com/store/apps/details?id=com.brirorix.ice.cream.maker";
	// flurry constants
	public const string FLURRY_UNLOCK_JUICES = "flurry_kitchen_fever_unlock_juices";
	public const string FLURRY_UNLOCK_CHARACTERS = "flurry_kitchen_fever_unlock_characters";
	public const string FLURRY_UNLOCK_REMOVEADS = "flurry_kitchen_fever_unlock_removeads";
	public const string FLURRY_UNLOCK_LEVELFIVE = "flurry_kitchen_fever_unlock_levelfive";
	public const string FLURRY_UNLOCK_ALL = "flurry_kitchen_fever_unlock_all";
	public const string FLURRY_UNLOCK_MASK = "flurry_lad_unlock_mask";
	public const string FLURRY_UNLOCK_SCOPE = "flurry_lad_unlock_scope";
	public const string FLURRY_UNLOCK_CLOTH = "flurry_lad_unlock_cloth";
	public const string FLURRY_UNLOCK_HAT = "flurry_lad_unlock_hat";
	public const string FLURRY_UNLOCK_BANDAGE1 = "flurry_unlock_thumbbandages";
	public const string FLURRY_UNLOCK_BANDAGE2 = "flurry_unlock_fingerbandages";
	/// <summary>
	/// Its identifier differs from FLURRY_UNLOCK_CHARACTERS by one letter, but the values differ in
	/// prefix as well as the final s.
	/// </summary>
	public const string FLURRY_UNLOCK_CHARACTER = "flurry_unlock_character";
	// flurry constants
	public const string FLURRY_MOREFUN = "MoreFun";
	public const string FLURRY_CAPTURE = "Capture";
	public const string FLURRY_REPLAY = "Replay";
	public const string FLURRY_FACEBOOK = "facebook";
	public const string FLURRY_FACEBOOK_PAGE_LIKE = "Zalvozo Page Like";
	public const string FLURRY_HOME = "home";
	public const string FLURRY_PALLETE = "pallete";
	public const string FLURRY_RESET = "Reset";
	
	// unlock state constants
	public const string CHECK_BANDAGES_UNLOCK_STATE = "BANDAGES_";
	public const string BANDAGES_1_LOCKED = "BANDAGES_1_LOCKED";
	public const string BANDAGES_2_LOCKED = "BANDAGES_2_LOCKED";
	public const string BANDAGES_3_LOCKED = "BANDAGES_3_LOCKED";
	public const string BANDAGES_4_LOCKED = "BANDAGES_4_LOCKED";
	public const string BANDAGES_5_LOCKED = "BANDAGES_5_LOCKED";
	public const string BANDAGES_6_LOCKED = "BANDAGES_6_LOCKED";
	public const string BANDAGES_7_LOCKED = "BANDAGES_7_LOCKED";
	public const string BANDAGES_8_LOCKED = "BANDAGES_8_LOCKED";
	public const string BANDAGES_9_LOCKED = "BANDAGES_9_LOCKED";
	public const string BANDAGES_10_LOCKED = "BANDAGES_10_LOCKED";
	public const string BANDAGES_11_LOCKED = "BANDAGES_11_LOCKED";
	public const string BANDAGES_12_LOCKED = "BANDAGES_12_LOCKED";
	public const string BANDAGES_13_LOCKED = "BANDAGES_13_LOCKED";
	public const string BANDAGES_14_LOCKED = "BANDAGES_14_LOCKED";
	public const string BANDAGES_15_LOCKED = "BANDAGE_15_LOCKED";
	
	
	public const string CHECK_MASK_UNLOCK_STATE = "MASK_";
	public const string MASK_1_LOCKED = "MASK_1_LOCKED";
	public const string MASK_2_LOCKED = "MASK_2_LOCKED";
	public const string MASK_3_LOCKED = "MASK_3_LOCKED";
	public const string MASK_4_LOCKED = "MASK_4_LOCKED";
	public const string MASK_5_LOCKED = "MASK_5_LOCKED";
	public const string MASK_6_LOCKED = "MASK_6_LOCKED";
	public const string MASK_7_LOCKED = "MASK_7_LOCKED";
	public const string MASK_8_LOCKED = "MASK_8_LOCKED";
	public const string MASK_9_LOCKED = "MASK_9_LOCKED";
	public const string MASK_10_LOCKED = "MASK_10_LOCKED";
	public const string MASK_11_LOCKED = "MASK_11_LOCKED";
	public const string MASK_12_LOCKED = "MASK_12_LOCKED";
	public const string MASK_13_LOCKED = "MASK_13_LOCKED";
	public const string MASK_14_LOCKED = "MASK_14_LOCKED";
	public const string MASK_15_LOCKED = "MASK_14_LOCKED";
	
	
	/// <summary>
	/// CLOTH_1_LOCKED to CLOTH_15_LOCKED start with this prefix; they are declared further down,
	/// after the bandage groups.
	/// </summary>
	public const string CHECK_CLOTH_UNLOCK_STATE = "CLOTH_";
	/// <summary>
	/// "BANDAGE_" and "BANDAGES_" differ at the eighth character (_ against S), so a StartsWith
	/// check on this prefix never matches the BANDAGES_ family above, and the reverse holds too.
	/// </summary>
	public const string CHECK_BANDAGE_UNLOCK_STATE = "BANDAGE_";
	/// <summary>
	/// FINGERBANDAGE_ does not begin with BANDAGE_, so StartsWith on either prefix keeps the two
	/// families apart, although a Contains("BANDAGE_") check would match both.
	/// </summary>
	public const string CHECK_FINGER_BANDAGE_UNLOCK_STATE = "FINGERBANDAGE_";
	/// <summary>
	/// CHARACTER_ is a prefix of CHARACTER_LOCKED, declared later, the one key of this family with
	/// no number.
	/// </summary>
	public const string CHECK_CHARACTER_UNLOCK_STATE = "CHARACTER_";
	/// <summary>
	/// REMOVEADS_ and REMOVEAD_ (CHECK_REMOVEAD_UNLOCK_STATE, further down) are different strings;
	/// neither starts with the other, because their ninth characters are S and _.
	/// </summary>
	public const string CHECK_REMOVEADS_UNLOCK_STATE = "REMOVEADS_";
	public const string CHECK_UNLOCKALL_UNLOCK_STATE = "UNLOCKALL_";
	
	/// <summary>
	/// Starts with the UNLOCKALL_ prefix above; JUICES_LOCKED and LEVEL5_LOCKED below follow the
	/// same pattern with their own prefixes.
	/// </summary>
	public const string UNLOCK_ALL_LOCKED = "UNLOCKALL_LOCKED";
	
	public const string CHECK_JUICES_UNLOCK_STATE = "JUICES_";
	public const string UNLOCK_JUICES_LOCKED = "JUICES_LOCKED";
	
	/// <summary>
	/// Unlike the other prefixes this one has no trailing underscore, so appending a number joins
	/// directly: "CHARACTERS" + 2 gives "CHARACTERS2".
	/// </summary>
	public const string CHECK_CHARACTERS_UNLOCK_STATE = "CHARACTERS";
	
	public const string CHECK_LEVEL5_UNLOCK_STATE = "LEVEL5_";
	public const string UNLOCK_LEVEL5_LOCKED = "LEVEL5_LOCKED";
	
	
	// store constants

	public const string STORE_KITCHEN_FEVER_UNLOCK_ALL = "kitchenfever_unlock_all";
	public const string STORE_KITCHEN_FEVER_UNLOCK_JUICES = "kitchenfever_unlock_juices";
	public const string STORE_KITCHEN_FEVER_UNLOCK_LEVEL5 = "kitchenfever_unlock_levelfiveitems";

	//locked 
	public const string CHECK_REMOVEAD_UNLOCK_STATE = "REMOVEAD_";
	public const string UNLOCK_REMOVEAD_LOCKED = "REMOVEAD_LOCKED";
	
	/// <summary>
	/// These three keys have no prefix constant in this file, and their values are spelled unlike
	/// their identifiers (WAFFLES for WAFFLE, FLAVORS for FlAVOURS), so search by value.
	/// </summary>
	public const string UNLOCK_WAFFLE_LOCKED = "WAFFLES_LOCKED";
	public const string UNLOCK_ADSON_LOCKED = "ADSON_LOCKED";
	public const string UNLOCK_FlAVOURS_LOCKED = "FLAVORS_LOCKED";
	public const string CHARACTER_LOCKED = "CHARACTER_LOCKED";
	/// <summary>
	/// BANDAGE_1_LOCKED to BANDAGE_10_LOCKED start with CHECK_BANDAGE_UNLOCK_STATE; they form a
	/// family separate from BANDAGES_ above, although the identifiers differ by one letter.
	/// </summary>
	public const string BANDAGE_1_LOCKED = "BANDAGE_1_LOCKED";
	public const string BANDAGE_2_LOCKED = "BANDAGE_2_LOCKED";
	public const string BANDAGE_3_LOCKED = "BANDAGE_3_LOCKED";
	public const string BANDAGE_4_LOCKED = "BANDAGE_4_LOCKED";
	public const string BANDAGE_5_LOCKED = "BANDAGE_5_LOCKED";
	public const string BANDAGE_6_LOCKED = "BANDAGE_6_LOCKED";
	public const string BANDAGE_7_LOCKED = "BANDAGE_7_LOCKED";
	public const string BANDAGE_8_LOCKED = "BANDAGE_8_LOCKED";
	public const string BANDAGE_9_LOCKED = "BANDAGE_9_LOCKED";
	public const string BANDAGE_10_LOCKED = "BANDAGE_10_LOCKED";
	
	public const string FINGERBANDAGE_1_LOCKED = "FINGERBANDAGE_1_LOCKED";
	public const string FINGERBANDAGE_2_LOCKED = "FINGERBANDAGE_2_LOCKED";
	public const string FINGERBANDAGE_3_LOCKED = "FINGERBANDAGE_3_LOCKED";
	public const string FINGERBANDAGE_4_LOCKED = "FINGERBANDAGE_4_LOCKED";
	public const string FINGERBANDAGE_5_LOCKED = "FINGERBANDAGE_5_LOCKED";
	public const string FINGERBANDAGE_6_LOCKED = "FINGERBANDAGE_6_LOCKED";
	public const string FINGERBANDAGE_7_LOCKED = "FINGERBANDAGE_7_LOCKED";
	public const string FINGERBANDAGE_8_LOCKED = "FINGERBANDAGE_8_LOCKED";
	public const string FINGERBANDAGE_9_LOCKED = "FINGERBANDAGE_9_LOCKED";
	public const string FINGERBANDAGE_10_LOCKED = "FINGERBANDAGE_10_LOCKED";
	
	
	
	public const string CLOTH_1_LOCKED = "CLOTH_1_LOCKED";
	public const string CLOTH_2_LOCKED = "CLOTH_2_LOCKED";
	public const string CLOTH_3_LOCKED = "CLOTH_3_LOCKED";
	public const string CLOTH_4_LOCKED = "CLOTH_4_LOCKED";
	public const string CLOTH_5_LOCKED = "CLOTH_5_LOCKED";
	public const string CLOTH_6_LOCKED = "CLOTH_6_LOCKED";
	public const string CLOTH_7_LOCKED = "CLOTH_7_LOCKED";
	public const string CLOTH_8_LOCKED = "CLOTH_8_LOCKED";
	public const string CLOTH_9_LOCKED = "CLOTH_9_LOCKED";
	public const string CLOTH_10_LOCKED = "CLOTH_10_LOCKED";
	public const string CLOTH_11_LOCKED = "CLOTH_11_LOCKED";
	public const string CLOTH_12_LOCKED = "CLOTH_12_LOCKED";
	public const string CLOTH_13_LOCKED = "CLOTH_13_LOCKED";
	public const string CLOTH_14_LOCKED = "CLOTH_14_LOCKED";
	public const string CLOTH_15_LOCKED = "CLOTH_15_LOCKED";
	
	
	/// <summary>
	/// STETHOSCOP_ has no final E and is upper case, so it shares no exact text with
	/// DIALOG_ITEM_STETHOSCOP's value "stethoscope".
	/// </summary>
	public const string CHECK_STETHOSCOP_UNLOCK_STATE = "STETHOSCOP_";
	public const string STETHOSCOP_1_LOCKED = "STETHOSCOP_1_LOCKED";
	public const string STETHOSCOP_2_LOCKED = "STETHOSCOP_2_LOCKED";
	public const string STETHOSCOP_3_LOCKED = "STETHOSCOP_3_LOCKED";
	public const string STETHOSCOP_4_LOCKED = "STETHOSCOP_4_LOCKED";
	public const string STETHOSCOP_5_LOCKED = "STETHOSCOP_5_LOCKED";
	public const string STETHOSCOP_6_LOCKED = "STETHOSCOP_6_LOCKED";
	public const string STETHOSCOP_7_LOCKED = "STETHOSCOP_7_LOCKED";
	public const string STETHOSCOP_8_LOCKED = "STETHOSCOP_8_LOCKED";
	public const string STETHOSCOP_9_LOCKED = "STETHOSCOP_9_LOCKED";
	public const string STETHOSCOP_10_LOCKED = "STETHOSCOP_10_LOCKED";
	
	
	
	/// <summary>
	/// Upper-case HAT_ is distinct under ordinal comparison from both DIALOG_ITEM values "Hat" and
	/// "hat".
	/// </summary>
	public const string CHECK_HAT_UNLOCK_STATE = "HAT_";
	public const string HAT_1_LOCKED = "HAT_1_LOCKED";
	public const string HAT_2_LOCKED = "HAT_2_LOCKED";
	public const string HAT_3_LOCKED = "HAT_3_LOCKED";
	public const string HAT_4_LOCKED = "HAT_4_LOCKED";
	public const string HAT_5_LOCKED = "HAT_5_LOCKED";
	public const string HAT_6_LOCKED = "HAT_6_LOCKED";
	public const string HAT_7_LOCKED = "HAT_7_LOCKED";
	public const string HAT_8_LOCKED = "HAT_8_LOCKED";
	public const string HAT_9_LOCKED = "HAT_9_LOCKED";
	public const string HAT_10_LOCKED = "HAT_10_LOCKED";

	
	
	/// <summary>
	/// The families from here on (NECLESSS_, TEXTURE_, BG_, FRAME_, BORDER_) use the same prefix,
	/// number and _LOCKED layout, with 10 keys for NECLESSS_ and 15 for each of the others.
	/// </summary>
	public const string CHECK_NECLESSS_UNLOCK_STATE = "NECLESSS_";
	public const string NECLESSS_1_LOCKED = "NECLESSS_1_LOCKED";
	public const string NECLESSS_2_LOCKED = "NECLESSS_2_LOCKED";
	public const string NECLESSS_3_LOCKED = "NECLESSS_3_LOCKED";
	public const string NECLESSS_4_LOCKED = "NECLESSS_4_LOCKED";
	public const string NECLESSS_5_LOCKED = "NECLESSS_5_LOCKED";
	public const string NECLESSS_6_LOCKED = "NECLESSS_6_LOCKED";
	public const string NECLESSS_7_LOCKED = "NECLESSS_7_LOCKED";
	public const string NECLESSS_8_LOCKED = "NECLESSS_8_LOCKED";
	public const string NECLESSS_9_LOCKED = "NECLESSS_9_LOCKED";
	public const string NECLESSS_10_LOCKED = "NECLESSS_10_LOCKED";
	

	
	public const string CHECK_TEXTURE_UNLOCK_STATE = "TEXTURE_";
	public const string TEXTURE_1_LOCKED = "TEXTURE_1_LOCKED";
	public const string TEXTURE_2_LOCKED = "TEXTURE_2_LOCKED";
	public const string TEXTURE_3_LOCKED = "TEXTURE_3_LOCKED";
	public const string TEXTURE_4_LOCKED = "TEXTURE_4_LOCKED";
	public const string TEXTURE_5_LOCKED = "TEXTURE_5_LOCKED";
	public const string TEXTURE_6_LOCKED = "TEXTURE_6_LOCKED";
	public const string TEXTURE_7_LOCKED = "TEXTURE_7_LOCKED";
	public const string TEXTURE_8_LOCKED = "TEXTURE_8_LOCKED";
	public const string TEXTURE_9_LOCKED = "TEXTURE_9_LOCKED";
	public const string TEXTURE_10_LOCKED = "TEXTURE_10_LOCKED";
	public const string TEXTURE_11_LOCKED = "TEXTURE_11_LOCKED";
	public const string TEXTURE_12_LOCKED = "TEXTURE_12_LOCKED";
	public const string TEXTURE_13_LOCKED = "TEXTURE_13_LOCKED";
	public const string TEXTURE_14_LOCKED = "TEXTURE_14_LOCKED";
	public const string TEXTURE_15_LOCKED = "TEXTURE_15_LOCKED";
	
	
	
	
	
	public const string CHECK_BG_UNLOCK_STATE = "BG_";
	public const string BG_1_LOCKED = "BG_1_LOCKED";
	public const string BG_2_LOCKED = "BG_2_LOCKED";
	public const string BG_3_LOCKED = "BG_3_LOCKED";
	public const string BG_4_LOCKED = "BG_4_LOCKED";
	public const string BG_5_LOCKED = "BG_5_LOCKED";
	public const string BG_6_LOCKED = "BG_6_LOCKED";
	public const string BG_7_LOCKED = "BG_7_LOCKED";
	public const string BG_8_LOCKED = "BG_8_LOCKED";
	public const string BG_9_LOCKED = "BG_9_LOCKED";
	public const string BG_10_LOCKED = "BG_10_LOCKED";
	public const string BG_11_LOCKED = "BG_11_LOCKED";
	public const string BG_12_LOCKED = "BG_12_LOCKED";
	public const string BG_13_LOCKED = "BG_13_LOCKED";
	public const string BG_14_LOCKED = "BG_14_LOCKED";
	public const string BG_15_LOCKED = "BG_15_LOCKED";
	
	
	
	public const string CHECK_FRAME_UNLOCK_STATE = "FRAME_";
	public const string FRAME_1_LOCKED = "FRAME_1_LOCKED";
	public const string FRAME_2_LOCKED = "FRAME_2_LOCKED";
	public const string FRAME_3_LOCKED = "FRAME_3_LOCKED";
	public const string FRAME_4_LOCKED = "FRAME_4_LOCKED";
	public const string FRAME_5_LOCKED = "FRAME_5_LOCKED";
	public const string FRAME_6_LOCKED = "FRAME_6_LOCKED";
	public const string FRAME_7_LOCKED = "FRAME_7_LOCKED";
	public const string FRAME_8_LOCKED = "FRAME_8_LOCKED";
	public const string FRAME_9_LOCKED = "FRAME_9_LOCKED";
	public const string FRAME_10_LOCKED = "FRAME_10_LOCKED";
	public const string FRAME_11_LOCKED = "FRAME_11_LOCKED";
	public const string FRAME_12_LOCKED = "FRAME_12_LOCKED";
	public const string FRAME_13_LOCKED = "FRAME_13_LOCKED";
	public const string FRAME_14_LOCKED = "FRAME_14_LOCKED";
	public const string FRAME_15_LOCKED = "FRAME_15_LOCKED";
	
	
	
	
	public const string CHECK_BORDER_UNLOCK_STATE = "BORDER_";
	public const string BORDER_1_LOCKED = "BORDER_1_LOCKED";
	public const string BORDER_2_LOCKED = "BORDER_2_LOCKED";
	public const string BORDER_3_LOCKED = "BORDER_3_LOCKED";
	public const string BORDER_4_LOCKED = "BORDER_4_LOCKED";
	public const string BORDER_5_LOCKED = "BORDER_5_LOCKED";
	public const string BORDER_6_LOCKED = "BORDER_6_LOCKED";
	public const string BORDER_7_LOCKED = "BORDER_7_LOCKED";
	public const string BORDER_8_LOCKED = "BORDER_8_LOCKED";
	public const string BORDER_9_LOCKED = "BORDER_9_LOCKED";
	public const string BORDER_10_LOCKED = "BORDER_10_LOCKED";
	public const string BORDER_11_LOCKED = "BORDER_11_LOCKED";
	public const string BORDER_12_LOCKED = "BORDER_12_LOCKED";
	public const string BORDER_13_LOCKED = "BORDER_13_LOCKED";
	public const string BORDER_14_LOCKED = "BORDER_14_LOCKED";
	public const string BORDER_15_LOCKED = "BORDER_15_LOCKED";
	
	
	
	
	
	/// <summary>
	/// Static but neither const nor readonly, so the array reference and its elements can be
	/// replaced at runtime, and every reader sees the change because the field is shared. Its two
	/// entries repeat the literals of STORE_UNLOCK_BANDAGE1 and STORE_UNLOCK_BANDAGE2 instead of
	/// referencing them, so editing one place leaves the other unchanged.
	/// </summary>
	public static string[] productList = new string[] {"unlock_thumbsurgery_thumbbandages","unlock_thumbsurgery_fingerbandages"};
	
	/// <summary>
	/// Unlike the families above, the single key after each of these three prefixes does not start
	/// with that prefix, so a StartsWith check on the prefix returns false for it; this value also
	/// shares no text with its identifier.
	/// </summary>
	public const string CHECK_MEATCHICKEN_UNLOCK_STATE = "SALOON_";
	public const string EMMA_LOCKED = "EMMA_LOCKED";
	
	public const string CHECK_CARDMAKER_UNLOCK_STATE = "CARDMAKER_";
	public const string SOPHIA_LOCKED = "SOPHIA_LOCKED";
	
	public const string CHECK_DRESSUP_UNLOCK_STATE = "DRESSUP_";
	public const string ORANGE_LOCKED = "ORANGE_LOCKED";
	
	
	public const string RATING_DIALOG = "rating_dialog";
	public const string FACEBOOK_DIALOG = "facebook_dialog";
	public const string GAMEPLAY_DIALOG = "gameplay_dialog";
	

	
	public const string STORE_UNLOCK_MASK = "unlock_ankledoctor_mask";
	public const string STORE_UNLOCK_STETHOSCOPE = "unlock_ankledoctor_stethoscope";
	public const string STORE_UNLOCK_CLOTH = "unlock_ankledoctor_cloth";
	public const string STORE_UNLOCK_HAT = "unlock_ankledoctor_hat";
	public const string REMOVE_ADS = "ankledoctor_ads_free";
	
	
	/// <summary>
	/// STORE_UNLOCK_BANDAGE1 and STORE_UNLOCK_BANDAGE2 hold the same text as productList's two
	/// entries; the other three identifiers in this group are not in that array.
	/// </summary>
	public const string STORE_UNLOCK_BANDAGE1 = "unlock_thumbsurgery_thumbbandages";
	public const string STORE_UNLOCK_BANDAGE2 = "unlock_thumbsurgery_fingerbandages";
	public const string STORE_UNLOCK_REMOVEADS = "unlock_thumbsurgery_removads";
	public const string STORE_UNLOCK_ALL = "unlock_thumbsurgery_unlock_all";
	public const string STORE_UNLOCK_CHARACTER = "unlock_thumbsurgery_unlock_character";
	
	
	
	public const string KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
}
