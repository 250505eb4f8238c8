/*
 * Defines three data classes that are read from and written to Boomlagoon JSON: a string key/value
 * pair, a purchasable product with ruble and dollar prices and ruby amounts, and a campaign entry
 * with a level difficulty and a level count. Each class reads through a static Deserialize, which
 * parses text and passes the JsonObject to DeserializeJson. Each writes through Serialize, which
 * renders SerializeJson. Writers skip fields holding null, zero or false. Enum fields are stored
 * as their member names passed through Utils.EncodeNonAsciiCharacters, and are read back through
 * Utils.DecodeEncodedNonAsciiCharacters and Enum.Parse, falling back to a default and logging when
 * parsing fails.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Plugins.MatchThree;
using UnityEngine;

[Serializable()]
public class StringToStringPair
{
    public string key;
    public string value;

    public StringToStringPair() { }

    public static StringToStringPair Deserialize(string s)
    {
        // Parsing is kept apart from field mapping, so code that already holds a parsed JsonObject
        // can call DeserializeJson directly.
        return DeserializeJson(Boomlagoon.JSON.JsonObject.Parse(s));
    }

    public static StringToStringPair DeserializeJson(Boomlagoon.JSON.JsonObject source)
    {
        // A null source yields null, not an empty pair.
        if (source == null) { return null; }

        return new StringToStringPair()
        {
            key = source.GetString("key"),
            value = source.GetString("value"),
        };
    }

    public string Serialize()
    {
        return SerializeJson().ToString();
    }

    public Boomlagoon.JSON.JsonObject SerializeJson()
    {
        Boomlagoon.JSON.JsonObject json = new Boomlagoon.JSON.JsonObject();
        // Null members are left out entirely, so a pair with only a key serializes to an object
        // with just "key".
        if (key != null) { json.Add("key", key); }
        if (value != null) { json.Add("value", value); }
        return json;
    }
} // StringToStringPair



/// <summary>
/// Описывает продукт для покупки игроком (за рубины
/// </summary>
[Serializable()]
public class ItemPrice
{
    ///< Стоимость предмета в рублях
    public float price;
    ///< Базовое количество рубинов
    public int baseRubies;
    ///< Количество бонусных рубинов
    public int bonusRubies;
    ///< Стоимость предмета в $
    public float priceUsd;
    ///< Id в App Store/Google Play/WP8
    public int productId;
    ///< Не показывать в интерфейсе
    public bool hidden;
    ///< Скидка в процентах (например, 25)
    public int discount;
    ///< Убирает рекламу для данного продукта (например, stock)
    public bool givesNoAds;
    /// <summary>
    /// Группа предметов (за деньги, за рубины, рубины и деньги)
    /// </summary>
    public PurchaseType purchaseType;

    /// <summary>
    /// Leaves every field at its default; DeserializeJson starts from this and then fills each
    /// field in turn.
    /// </summary>
    public ItemPrice() { }

    /// <summary>
    /// Discount is not a parameter here and stays 0; ConstructWithDiscount sets it.
    /// </summary>
    public ItemPrice(float price, int baseRubies, int bonusRubies, float priceUsd,
        int productId = 0, bool hidden = false, bool givesNoAds = false, PurchaseType type = 0)
    {
        this.price = price;
        this.baseRubies = baseRubies;
        this.bonusRubies = bonusRubies;
        this.priceUsd = priceUsd;
        this.productId = productId;
        this.hidden = hidden;
        this.givesNoAds = givesNoAds;
        this.purchaseType = type;
    }

    public static ItemPrice Deserialize(string s)
    {
        return DeserializeJson(Boomlagoon.JSON.JsonObject.Parse(s));
    }

    public static ItemPrice DeserializeJson(Boomlagoon.JSON.JsonObject source)
    {
        if (source == null) { return null; }
        var instance = new ItemPrice();
        
        // A NaN from GetNumber is treated as no value and leaves price at 0. The double is
        // narrowed to float first, so digits beyond float precision are lost.
        var floatVal = (float)source.GetNumber("price");
        if (!Single.IsNaN(floatVal)) { instance.price = floatVal; }
                
        // The long is narrowed to int by an explicit cast, so a value outside int range does not
        // survive intact.
        instance.baseRubies = (int)source.GetLong("baseRubies");
                
        instance.bonusRubies = (int)source.GetLong("bonusRubies");
                
        floatVal = (float)source.GetNumber("priceUsd");
        if (!Single.IsNaN(floatVal)) { instance.priceUsd = floatVal; }
                
        instance.productId = (int)source.GetLong("productId");
                
        instance.hidden = source.GetBoolean("hidden");
                
        instance.discount = (int)source.GetLong("discount");
        
        instance.givesNoAds = source.GetBoolean("givesNoAds");
        
        // The default of 0 stays when the string is empty or Enum.Parse throws. The catch only
        // logs, so a bad purchaseType still returns the otherwise filled product.
        instance.purchaseType = 0;
        try
        {
            string parseableString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("purchaseType"));
            // An empty string skips Enum.Parse, which would throw on it.
            if (parseableString != String.Empty)
            {
                // Enum.Parse is case-sensitive here. It also accepts a numeric string such as "2"
                // and converts it even if no member has that value.
                instance.purchaseType = (PurchaseType)Enum.Parse(typeof(PurchaseType), parseableString);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }
        return instance;
    }

    public string Serialize()
    {
        return SerializeJson().ToString();
    }

    public Boomlagoon.JSON.JsonObject SerializeJson()
    {
        Boomlagoon.JSON.JsonObject json = new Boomlagoon.JSON.JsonObject();
        // The comparison with 0f is exact, so only a price of exactly zero is omitted.
        if (price != 0f) { json.Add("price", price); }
        if (baseRubies != 0) { json.Add("baseRubies", baseRubies); }
        if (bonusRubies != 0) { json.Add("bonusRubies", bonusRubies); }
        if (priceUsd != 0f) { json.Add("priceUsd", priceUsd); }
        if (productId != 0) { json.Add("productId", productId); }
        if (hidden != false) { json.Add("hidden", hidden); }
        if (discount != 0) { json.Add("discount", discount); }
        if (givesNoAds != false) { json.Add("givesNoAds", givesNoAds); }        
        // Written as the member name rather than its number, so the reader's Enum.Parse can
        // restore it.
        if (purchaseType != 0) { json.Add("purchaseType", Utils.EncodeNonAsciiCharacters(purchaseType.ToString())); }
        return json;
    }

    /// <summary>
    /// Construct instance with discount
    /// </summary>
    public static ItemPrice ConstructWithDiscount(float price, int baseRubies, int bonusRubies, float priceUsd,
        int discount,
        int productId = 0, bool hidden = false, bool givesNoAds = false, PurchaseType type = 0)
    {
        // The object initializer runs after the constructor, so discount is set on top of the
        // constructor's values.
        return new ItemPrice(price, baseRubies, bonusRubies, priceUsd, productId, hidden, givesNoAds, type)
        { discount = discount };
    }

    /// <summary>
    /// Simplified getter for total value (e.g. rubies = base + bonus rubies)
    /// </summary>
    public int GetValue()
    {
        // For example, baseRubies 100 and bonusRubies 25 give 125.
        return baseRubies + bonusRubies;
    }

} // ItemPrice



[Serializable()]
public class CampaignConfig
{
    public Campaign campaign;
    /// <summary>
    /// Сложность уровня в кампании (для ивентов)
    /// </summary>
    public LevelType type;
    /// <summary>
    /// Количество уровней в кампании
    /// </summary>
    public int levelCount;

    public CampaignConfig() { }

    public static CampaignConfig Deserialize(string s)
    {
        return DeserializeJson(Boomlagoon.JSON.JsonObject.Parse(s));
    }

    public static CampaignConfig DeserializeJson(Boomlagoon.JSON.JsonObject source)
    {
        if (source == null) { return null; }
        CampaignConfig instance = new CampaignConfig();

        // Campaign starts at Campaign.None and type at LevelType.Normal. Each is replaced only
        // when its string parses; a failure is logged and leaves the default.
        instance.campaign = Campaign.None;
        try
        {
            string parseableString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("campaign"));
            if (parseableString != String.Empty)
            {
                instance.campaign = (Campaign)Enum.Parse(typeof(Campaign), parseableString);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }

        instance.type = LevelType.Normal;
        try
        {
            string parseableString = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("type"));
            if (parseableString != String.Empty)
            {
                instance.type = (LevelType)Enum.Parse(typeof(LevelType), parseableString);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Enum parse error " + e);
        }

        // LevelCount is read after both enums and narrowed from long to int.
        instance.levelCount = (int)source.GetLong("levelCount");

        return instance;
    }

    public string Serialize()
    {
        return SerializeJson().ToString();
    }

    public Boomlagoon.JSON.JsonObject SerializeJson()
    {
        Boomlagoon.JSON.JsonObject json = new Boomlagoon.JSON.JsonObject();
        // Each enum is omitted when its underlying value is 0, whichever member that is.
        if (campaign != 0) { json.Add("campaign", Utils.EncodeNonAsciiCharacters(campaign.ToString())); }
        if (type != 0) { json.Add("type", Utils.EncodeNonAsciiCharacters(type.ToString())); }
        if (levelCount != 0) { json.Add("levelCount", levelCount); }
        return json;
    }

} // CampaignConfig
