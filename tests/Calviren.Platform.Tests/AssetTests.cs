/*
 * Tests the serialized assets without a platform running. Settings and definitions are filled with
 * several per-platform sub-assets, and each lookup by interface or class must return the first
 * match, or null when none matches or no list was set. PS5 sizes are read back to show that small
 * values are raised to a floor while larger ones are kept. The dummy localization manager and
 * ActivityString are checked for their event, key passthrough and error cases.
 */
using System;
using System.Collections.Generic;
using Calviren.Platform.Discord;
using Calviren.Platform.GOG;
using Calviren.Platform.Steam;
using UnityEngine;
using Xunit;

namespace Calviren.Platform.Tests
{
    public class AssetTests
    {
        private static T Create<T>() where T : ScriptableObject => ScriptableObject.CreateInstance<T>();

        private static T WithSubAssets<T, TSub>(params TSub[] subAssets) where T : ScriptableObject
            => Create<T>().Set("_subAssets", new List<TSub>(subAssets));

        [Fact]
        public void SettingsAndDefinitionsFindTheirNativeSubAssets()
        {
            var steamSettings = Create<SteamPlatformSettings>();
            // Two Steam settings are present; the lookup returns the first one, steamSettings, not
            // the later copy.
            var platform = WithSubAssets<PlatformSettings, NativePlatformSettings>(Create<GOGPlatformSettings>(), steamSettings, Create<SteamPlatformSettings>());
            Assert.Same(steamSettings, platform.GetNativeSettings<ISteamPlatformSettings>());
            // No sub-asset of the asked type gives null rather than throwing.
            Assert.Null(platform.GetNativeSettings<PS5PlatformSettings>());
            // An asset whose sub-asset list was never set also gives null.
            Assert.Null(Create<PlatformSettings>().GetNativeSettings<SteamPlatformSettings>());

            var switchSettings = Create<SwitchFileSystemSettings>();
            var fileSystem = WithSubAssets<FileSystemSettings, NativeFileSystemSettings>(Create<PS5FileSystemSettings>(), switchSettings);
            Assert.Same(switchSettings, fileSystem.GetNativeSettings<ISwitchFileSystemSettings>());
            Assert.Null(fileSystem.GetNativeSettings<GameCoreFileSystemSettings>());

            var steamDLC = Create<SteamDLCData>();
            var dlc = WithSubAssets<DLCDefinition, NativeDLCData>(Create<GOGDLCData>(), steamDLC);
            Assert.Same(steamDLC, dlc.GetNativeData<ISteamDLCData>());
            Assert.Null(dlc.GetNativeData<PS5DlcData>());

            var discord = Create<DiscordActivityData>();
            var activity = WithSubAssets<ActivityDefinition, NativeActivityData>(Create<SteamActivityData>(), discord);
            Assert.Same(discord, activity.GetNativeData<IDiscordActivityData>());
            // The Steam activity data is found through its interface, which derives from
            // INativeActivityData.
            Assert.IsType<SteamActivityData>(activity.GetNativeData<ISteamActivityData>());

            var gog = Create<GOGAchievementData>();
            var achievement = WithSubAssets<AchievementDefinition, NativeAchievementData>(Create<SteamAchievementData>(), gog);
            Assert.Same(gog, achievement.GetNativeData<IGOGAchievementData>());
            // Through the export interface, the same sub-asset is found by its concrete class.
            Assert.Same(gog, ((IAchievementExportDefinition) achievement).GetNativeData<GOGAchievementData>());
            Assert.Null(Create<AchievementDefinition>().GetNativeData<IGOGAchievementData>());
        }

        [Fact]
        public void PS5SizesNeverGoBelowTheMinimum()
        {
            Assert.Equal(3145728ul, Create<PS5FileSystemSettings>().SlotByteSize);
            // 1000000 is below the floor of 3145728, so the floor is returned; 8388608 on the next
            // line is above it and comes back unchanged.
            Assert.Equal(3145728ul, Create<PS5FileSystemSettings>().Set("_defaultSlotByteSize", 1000000ul).SlotByteSize);
            Assert.Equal(8388608ul, Create<PS5FileSystemSettings>().Set("_defaultSlotByteSize", 8388608ul).SlotByteSize);
            // The mount descriptor keeps the same floor: 1 byte reads back as 3145728.
            Assert.Equal(3145728ul, new PS5PredefinedMountDescriptor().Set("_sizeInBytes", 1ul).SizeInBytes);
            Assert.Equal(4194304ul, new PS5PredefinedMountDescriptor().Set("_sizeInBytes", 4194304ul).SizeInBytes);
        }

        [Fact]
        public void LocalizationAndActivityStrings()
        {
            var localization = new DummyLocalizationManager();
            var languages = new List<PlatformLanguage>();
            localization.OnLanguageChanged += languages.Add;
            localization.CurrentLanguage = PlatformLanguage.French;
            localization.CurrentLanguage = PlatformLanguage.French;
            // Setting the same language a second time raises no second event, so only one entry is
            // recorded.
            Assert.Equal(new[] { PlatformLanguage.French }, languages);
            // The dummy returns the key itself as the localized text.
            Assert.Equal("menu/title", localization.Localize("menu/title"));
            Assert.Throws<ArgumentNullException>(() => localization.Localize(null));

            Assert.Equal("menu/title", new ActivityString(ActivityStringType.LocalizedKey, "menu/title").Resolve(localization));
            Assert.Equal("In the menu", new ActivityString(ActivityStringType.Raw, "In the menu").Resolve(localization));
            // A cast value outside the enum's members throws ArgumentOutOfRangeException when
            // resolved.
            Assert.Throws<ArgumentOutOfRangeException>(() => new ActivityString((ActivityStringType) 7, "x").Resolve(localization));
        }
    }
}
