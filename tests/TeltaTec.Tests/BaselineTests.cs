/*
 * Checks how BaselineViewModel splits BaselineCons rows into not-reference and reference lists by
 * their Reference column, and how WriteReference and JustWrite move rows between the two lists.
 * The constructor seeds three rows on consecutive days, all with Reference 0, into the shared site
 * database.
 */
using System;
using System.Linq;
using Xunit;

namespace TeltaTec.Tests
{
    [Collection("site")]
    public class BaselineTests
    {
        readonly SiteDatabase site;
        readonly DateTime first = new DateTime(2026, 3, 1), second = new DateTime(2026, 3, 2), third = new DateTime(2026, 3, 3);

        public BaselineTests(SiteDatabase site)
        {
            this.site = site;
            site.Clear();
            foreach (var (day, reference) in new[] { (first, 0), (second, 0), (third, 0) })
            {
                // The values are positional, so they follow the table's column order. The day
                // number times 100 (100, 200, 300) fills the column read back as PcUdpConnections,
                // which lets the split test tell the rows apart.
                site.Run("INSERT INTO BaselineCons VALUES (@d, @r, 1, 2, 3, 4, @udp, 6, 7, 8, 9, 10, 11)", "@d", day, "@r", reference, "@udp", day.Day * 100);
            }
        }

        /// <summary>
        /// Builds a new view model on each call, so the lists reflect whatever the table holds at
        /// that moment.
        /// </summary>
        static (DateTime[] not, DateTime[] reference) Lists()
        {
            var view = new BaselineViewModel();
            return (view.NotBaselines.Select(b => b.BaseDate).ToArray(), view.RefBaselines.Select(b => b.BaseDate).ToArray());
        }

        [Fact]
        public void Baselines_AreSplitIntoNotReferenceAndReference()
        {
            // A Reference of 2 puts a row in RefBaselines just as 1 does.
            site.Run("UPDATE BaselineCons SET Reference = 2 WHERE BaseDate = @d", "@d", second);

            var view = new BaselineViewModel();

            Assert.Equal(new[] { first, third }, view.NotBaselines.Select(b => b.BaseDate));
            Assert.Equal(new[] { second }, view.RefBaselines.Select(b => b.BaseDate));
            Assert.Equal(new[] { 100, 300 }, view.NotBaselines.Select(b => b.PcUdpConnections));
        }

        [Fact]
        public void MovingToReference_GivesTheFirstOneAndTheSecondTheOther_AndBackOut()
        {
            BaselineViewModel.WriteReference(second, 1);
            Assert.Equal(new[] { 1 }, new BaselineViewModel().RefBaselines.Select(b => b.Reference));

            // With a second row made reference, the test expects Reference values 2 and 1, in the
            // view's order.
            BaselineViewModel.WriteReference(first, 1);
            Assert.Equal(new[] { third }, Lists().not);
            Assert.Equal(new[] { 2, 1 }, new BaselineViewModel().RefBaselines.Select(b => b.Reference));

            // JustWrite with 0 puts second back among the not-reference rows, leaving first as the
            // only reference row.
            BaselineViewModel.JustWrite(second, 0);
            Assert.Equal(new[] { first }, Lists().reference);

            // Adding a second reference row again yields the pair 2 and 1, as it did at the first
            // promotion.
            BaselineViewModel.WriteReference(third, 1);
            Assert.Equal(new[] { 2, 1 }, new BaselineViewModel().RefBaselines.Select(b => b.Reference));
        }
    }
}
