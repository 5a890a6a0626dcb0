using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>The JSON the game sends to and reads from its servers, and the app store it sells its items through.</summary>
public class ExtensionMethodsAndStoreTests : GameTest
{
    [Fact]
    public void SelectedItemsAndUserIds_ToJSON_GiveTheArraysTheBackendReads()
    {
        List<UserItensSelected> items = new List<UserItensSelected>
        {
            new UserItensSelected { itemid = "00015", itemtype = "HEAD" },
            new UserItensSelected { itemid = "00143", itemtype = "BOMB" },
            new UserItensSelected { itemid = "00523", itemtype = "POWERUP" }
        };
        // The field names and order are exactly what the backend reads.
        Assert.Equal("[{\"itemid\":\"00015\",\"itemtype\":\"HEAD\"},{\"itemid\":\"00143\",\"itemtype\":\"BOMB\"},{\"itemid\":\"00523\",\"itemtype\":\"POWERUP\"}]",
            items.UserItensSelectedToJSON());
        Assert.Equal("[{\"itemid\":\"00015\",\"itemtype\":\"HEAD\"}]", items.Take(1).ToList().UserItensSelectedToJSON());
        // An empty list gives null, not "[]".
        Assert.Null(new List<UserItensSelected>().UserItensSelectedToJSON());

        List<UserIdInGame> ids = new List<UserIdInGame> { new UserIdInGame { id = 7 }, new UserIdInGame { id = 12 } };
        Assert.Equal("[{\"id\":7},{\"id\":12}]", ids.UsersIdInGameToJSON());
        Assert.Null(new List<UserIdInGame>().UsersIdInGameToJSON());
    }

    [Fact]
    public void JsonArrays_OfTopPlayersRankingRowsAndItems_ParseIntoTheirClasses()
    {
        // Points may come as a JSON string or a number, and both give an int.
        List<TopPlayersDatabase> top = ("[{\"Pos\":1,\"Genre\":\"F\",\"Points\":\"120\",\"Name\":\"ANA\",\"Clothescolor\":\"FF0000FF\",\"Lastitemheadused\":\"00015\"},"
            + "{\"Pos\":2,\"Genre\":\"M\",\"Points\":80,\"Name\":\"BOB\"}]").TopPlayersDatabaseJSONList();
        Assert.Equal(new[] { (1, "ANA", 120, "F"), (2, "BOB", 80, "M") }, top.Select(t => (t.Pos, t.Name, t.Points, t.Genre)));
        Assert.Equal("FF0000FF", top[0].Clothescolor);
        Assert.Equal("00015", top[0].Lastitemheadused);

        List<UserRankingDatabase> ranking = "[{\"Pos\":1,\"Name\":\"ANA\",\"AccountCreateData\":\"2020-01-02 03:04:05\",\"Isonline\":true,\"Rounds\":9,\"Wins\":4,\"Level\":3,\"Points\":120,\"Disconnects\":1}]"
            .ToGetRankingList();
        UserRankingDatabase row = Assert.Single(ranking);
        Assert.Equal(("ANA", "2020-01-02 03:04:05", true, 9, 4, 3, 120, 1), (row.Name, row.AccountCreateData, row.Isonline, row.Rounds, row.Wins, row.Level, row.Points, row.Disconnects));

        List<UserItensDatabase> items = ("[{\"Itemid\":\"00015\",\"Itemadditionaltype\":\"NONE\",\"Itemtype\":\"HEAD\",\"Isunlocked\":true,\"Isequipped\":\"1\",\"Isrestored\":false,\"Requeststorecode\":\"GPA.1\"},"
            + "{\"Itemid\":\"00243\",\"Itemadditionaltype\":\"ADDITIONAL\",\"Itemtype\":\"BOMB\",\"Isunlocked\":true,\"Isequipped\":false}]").ToGetUserListItens();
        Assert.Equal(new[] { ("00015", "NONE", "HEAD", true), ("00243", "ADDITIONAL", "BOMB", false) },
            items.Select(i => (i.Itemid, i.Itemadditionaltype, i.Itemtype, i.Isequipped)));
        Assert.Equal("GPA.1", items[0].Requeststorecode);

        // Parsing "[]" gives an empty list, unlike serialising, where an empty list gives null.
        Assert.Empty("[]".ToGetUserListItens());
    }

    [Fact]
    public void DedicatedServerConfig_IsParsedWithItsSettingsAsText()
    {
        // Every setting stays text except usenat, and an empty password is kept as "".
        DedicatedServerConfigJson config = ("{\"serverlocation\":\"2\",\"maxplayers\":\"4\",\"map\":\"1\",\"roomname\":\"ARENA\",\"port\":\"25002\","
            + "\"dedicatedservermodetype\":\"BATCH_MODE\",\"timeround\":\"180\",\"language\":\"ENGLISH\",\"usenat\":true,\"password\":\"\"}").ToGetDedicatedServerConfigJson();

        Assert.Equal(("2", "4", "1", "ARENA", "25002"), (config.serverlocation, config.maxplayers, config.map, config.roomname, config.port));
        Assert.Equal(("BATCH_MODE", "180", "ENGLISH", true, ""), (config.dedicatedservermodetype, config.timeround, config.language, config.usenat, config.password));
    }

    /// <summary>
    /// Places the CharacterItems and hands them to the store, which is buyable by names like
    /// "gas_mask_cyan_00015" for "GAS MASK CYAN" with ID "00015".
    /// </summary>
    StoreManager StoreSelling(params (string name, string id, CharacterItem.ItemTypes type)[] sold)
    {
        List<CharacterItem> items = new List<CharacterItem>();
        foreach ((string name, string id, CharacterItem.ItemTypes type) in sold)
        {
            CharacterItem item = Place<CharacterItem>(name);
            item.itemName = name;
            item.ItemID = id;
            item.ItemType = type;
            items.Add(item);
        }
        StoreManager store = Place<StoreManager>();
        store.gameObject.SetActive(true);
        store.InitializePurchasing(items);
        return store;
    }

    [Fact]
    public void Purchase_TheStoreWasNotMadeToPay_RaisesNoSuccess()
    {
        List<string> paid = new List<string>();
        StoreManager.OnItemPurchaseSuccessfull_Action += paid.Add;
        StoreManager store = StoreSelling(("GAS MASK CYAN", "00015", CharacterItem.ItemTypes.HEAD), ("SPEED", "00123", CharacterItem.ItemTypes.POWERUP));

        store.BuyNonConsumable("gas_mask_cyan_00015");
        store.BuyConsumable("speed_00123");
        // An id the store was not given never reaches the store, so only two attempts are
        // recorded.
        store.BuyConsumable("unknown_00999");

        Assert.Empty(paid);
        Assert.Equal(new[] { "gas_mask_cyan_00015", "speed_00123" }, StoreStandIn.Attempts);
    }

    [Fact]
    public void Purchase_TheStoreWasMadeToPay_RaisesSuccessWithTheTransactionId()
    {
        List<string> paid = new List<string>();
        StoreManager.OnItemPurchaseSuccessfull_Action += paid.Add;
        StoreManager store = StoreSelling(("GAS MASK CYAN", "00015", CharacterItem.ItemTypes.HEAD));

        // Only the next purchase is paid: the second identical buy is attempted but raises no
        // success.
        StoreStandIn.PayNextPurchase("GPA.3301-0001");
        store.BuyNonConsumable("gas_mask_cyan_00015");
        store.BuyNonConsumable("gas_mask_cyan_00015");

        Assert.Equal(new[] { "GPA.3301-0001" }, paid);
        Assert.Equal(2, StoreStandIn.Attempts.Count);
    }
}
