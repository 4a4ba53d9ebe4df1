/*
 * Checks the image and order handlers through the database itself: each test adds rows, calls a
 * handler and reads the result back with a new DatabaseEntities. xUnit builds a new instance for
 * every test, so the constructor wipes and recreates Database.db first, and calls such as Single()
 * and Count() see only that test's rows.
 */
using System;
using System.Linq;
using Xunit;

namespace MvcApplication1.Models
{
    /// <summary>
    /// The handlers' jobs, each test on a fresh Database.db.
    /// </summary>
    public class HandlerTests
    {
        private ImageHandler images = new ImageHandler();

        public HandlerTests()
        {
            DatabaseEntities db = new DatabaseEntities();
            db.Database.EnsureDeleted();
            db.Database.EnsureCreated();
        }

        private bool Rate(int imageId, string username, int score)
        {
            return images.addRating(new rating { ImageId = imageId, UserName = username, Score = score });
        }

        [Fact]
        public void AddImageReturnsTheNewRowsId()
        {
            int first = images.AddImage("u1");
            int second = images.AddImage("u2");

            Assert.Equal("u1", new DatabaseEntities().images.Single(x => x.Id == first).UserName);
            Assert.True(second > first);
        }

        [Fact]
        public void AddRatingAdmitsOneScorePerUserAndImage()
        {
            int id = images.AddImage("u1");

            Assert.True(Rate(id, "u1", 4));
            // A second score from u1 on the same image is refused and leaves the stored 4
            // untouched, while another user's score is admitted.
            Assert.False(Rate(id, "u1", 1));
            Assert.Equal(4, new DatabaseEntities().ratings.Single().Score);
            Assert.True(Rate(id, "u2", 5));
            Assert.Equal(2, new DatabaseEntities().ratings.Count());
        }

        [Fact]
        public void UpdateRatingStoresTheAverageOfAllScores()
        {
            int id = images.AddImage("u1");
            Rate(id, "u1", 4);
            Rate(id, "u2", 5);
            Rate(id, "u3", 5);

            images.updateRating(id, "u3");

            // The three scores 4, 5 and 5 give 14/3 = 4.666…, stored with two decimals as 4.67 out
            // of 5.
            Assert.Equal("4.67/5", images.GetImageRatings(id).Rating);
            // Right after the constructor's reset, id + 1 names no image, and updating it must
            // throw.
            Assert.Throws<InvalidOperationException>(() => images.updateRating(id + 1, "u1"));
        }

        [Fact]
        public void GetImageRatingsGivesPathAndRatingPairs()
        {
            int first = images.AddImage("u1");
            int second = images.AddImage("u2");

            ModelObject one = images.GetImageRatings(first);
            Assert.Equal("/Images/UserImages/" + first + ".png", one.Image);
            // An image with no ratings reports 0/5.
            Assert.Equal("0/5", one.Rating);
            Assert.Equal(new[] { "/Images/UserImages/" + first + ".png", "/Images/UserImages/" + second + ".png" },
                images.GetAllImageRatings().Select(x => x.Image).OrderBy(x => x));
            Assert.Null(images.GetImageRatings(second + 1));
        }

        [Fact]
        public void AddOrderTakesImageIdAndFolderFromThePath()
        {
            OrderHandler orders = new OrderHandler();

            // The number between the last slash and .png becomes the image id, here 12, and the
            // folder before it is kept as ImageFolder.
            Assert.True(orders.AddOrder("/Images/UserImages/12.png", "u1", 3));
            order stored = new DatabaseEntities().orders.Single();
            Assert.Equal(12, stored.ImageId);
            Assert.Equal("UserImages", stored.ImageFolder);
            Assert.Equal(3, stored.NoOfItems);
            Assert.Equal("u1", stored.UserName);
            Assert.NotEqual(default(DateTime), stored.OrderDate);
            Assert.Null(stored.ShipmentDate);
            // A non-numeric file name can't give an image id, so AddOrder throws rather than
            // returning false.
            Assert.Throws<FormatException>(() => orders.AddOrder("/Images/UserImages/abc.png", "u1", 1));
        }
    }
}
