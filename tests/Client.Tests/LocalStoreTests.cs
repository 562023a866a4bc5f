/*
 * Tests STSHelper's row store directly and the AutoMapper mappings of UserConfiguration. The
 * static constructor initializes AutoMapper once, and the other test classes force it to run
 * before their own tests. The row test uses a domain folder of its own and deletes it in finally,
 * so a failed assertion still cleans up.
 */
using AutoMapper;
using Client.Base.STSHelper;
using Client.EntityModels.Login;
using Client.MapModels;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Client.Tests
{
    public class LocalStoreTests
    {
        static LocalStoreTests()
        {
            // The one place these tests initialize the static Mapper; the other classes reach it
            // through RunClassConstructor.
            Mapper.Initialize(cfg => { });
        }

        [Fact]
        public void RowsStayAcrossANewEngine()
        {
            var domain = "ClientTests" + Guid.NewGuid().ToString("N");
            // Points STSHelper at the new domain before any row is written.
            STSHelper.SetString("1", domain);
            try
            {
                // The rows are inserted out of key order: b, a, c.
                STSHelper.SetRow("users", "b", new UserInfo { UserName = "b", Password = "2" });
                STSHelper.SetRow("users", "a", new UserInfo { UserName = "a", Password = "1" });
                STSHelper.SetRow("users", "c", new UserInfo { UserName = "c", Password = "3" });

                // each call opens a new engine over the file
                Assert.Equal("2", STSHelper.FindRecord<string, UserInfo>("users", (k, v) => k == "b").Password);
                Assert.Equal("c", STSHelper.FindRecord<string, UserInfo>("users", (k, v) => v.Password == "3").UserName);
                // Pages are counted from 0 and rows come in key order a, b, c. Page 1 of size 1 is
                // "b" and page 2 is "c".
                Assert.Equal(new[] { "b", "c" }, STSHelper.FindRecordsPage<string, UserInfo, string>("users", 1, 1, null, null)
                    .Concat(STSHelper.FindRecordsPage<string, UserInfo, string>("users", 2, 1, null, null)).Select(u => u.UserName));
                // DeleteRows returns true when the predicate removed at least one row.
                Assert.True(STSHelper.DeleteRows<string, UserInfo>("users", (k, v) => k == "a"));
                Assert.Equal(new[] { "b", "c" }, STSHelper.FindAllRecords<string, UserInfo>("users").Select(u => u.UserName));
            }
            finally
            {
                Directory.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), domain), true);
            }
        }

        [Fact]
        public void MapperRoundTrip()
        {
            var entity = new UserConfiguration { UserName = "u", DoubleLang = DoubleLangEnum.AfterPage, ImageOpacity = 0.5, Flags = new System.Collections.Generic.List<string> { "zh-CN", "en-US" } };
            // The view model keeps the enum and the list of flags.
            var vm = entity.MapEntityToVModel();
            Assert.Equal(DoubleLangEnum.AfterPage, vm.DoubleLang);
            Assert.Equal(new[] { "zh-CN", "en-US" }, vm.Flags);
            vm.UserName = "v";
            // Mapping back keeps the change made on the view model and the fields it did not
            // touch.
            var back = vm.MapVmodelToEntity();
            Assert.Equal("v", back.UserName);
            Assert.Equal(0.5, back.ImageOpacity);
        }
    }
}
