/*
 * Checks the physics in the game, where the right tip pushes the level 1 roll along the ground,
 * and on a bare simulator, where friction stops a sliding box while the static ground stays put.
 * Ground adds a static slab centred at (650, 730), and its 100-high geom puts the top surface at y
 * 680.
 */
using FarseerGames.FarseerPhysics;
using FarseerGames.FarseerPhysics.Collisions;
using FarseerGames.FarseerPhysics.Dynamics;
using FarseerGames.FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class PhysicsTests
{
    [Fact]
    public void TheRightTipPushesTheRollAlongTheGround()
    {
        using (Play play = Play.AtLevelSelect())
        {
            play.StartLevel(0, 0);
            play.Frames(90, Keys.Left, Keys.Down);
            // Before the push the roll lies near (250, 630); 60 frames of Left then move it left
            // past x 230 without ending the level.
            play.Frames(30, Keys.Down);
            Assert.InRange(play.Get<Body>("sushiroll1Body").Position.X, 249, 251);
            Assert.InRange(play.Get<Body>("sushiroll1Body").Position.Y, 628, 632);
            play.Frames(60, Keys.Left);
            Assert.True(play.Get<Body>("sushiroll1Body").Position.X < 230);
            Assert.Equal(0, play.Get<int>("endgamestate"));
        }
    }

    static Body Ground(PhysicsSimulator simulator)
    {
        Body ground = BodyFactory.Instance.CreateRectangleBody(100, 1300, 1);
        ground.Position = new Vector2(650, 730);
        ground.IsStatic = true;
        simulator.Add(ground);
        Geom geom = GeomFactory.Instance.CreateRectangleGeom(ground, 1300, 100);
        geom.FrictionCoefficient = 0.5f;
        simulator.Add(geom);
        return ground;
    }

    [Fact]
    public void FrictionStopsASlideAndStaticBodiesStayPut()
    {
        PhysicsSimulator simulator = new PhysicsSimulator(new Vector2(0, 225));
        Body ground = Ground(simulator);
        Body box = BodyFactory.Instance.CreateRectangleBody(50, 50, 1);
        box.Position = new Vector2(300, 655);
        box.LinearVelocity = new Vector2(200, 0);
        simulator.Add(box);
        Vertices square = new Vertices { new Vector2(-25, -25), new Vector2(25, -25), new Vector2(25, 25), new Vector2(-25, 25) };
        // Each 50-long edge is cut into five parts, giving 20 vertices, so points along the bottom
        // edge touch the ground and not only the corners.
        square.SubDivideEdges(10);
        Geom geom = new Geom(box, square, 5);
        geom.FrictionCoefficient = 0.5f;
        simulator.Add(geom);

        // A centre at y 655 puts the box's bottom on the ground's top at 680. Friction √(0.5 ×
        // 0.5) = 0.5 under gravity 225 slows the box by 112.5 px/s², so from 200 px/s it stops
        // after about 1.8 s and 178 px, near x 478, well within the 5 s simulated.
        for (int i = 0; i < 300; i++) simulator.Update(1 / 60f);

        Assert.InRange(box.Position.X, 400, 600);
        Assert.InRange(box.Position.Y, 654, 656);
        Assert.Equal(0, box.LinearVelocity.X, 0.5);
        Assert.Equal(new Vector2(650, 730), ground.Position);
    }
}
