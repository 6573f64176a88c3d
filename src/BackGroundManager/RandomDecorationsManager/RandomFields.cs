using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.RandomDecorationsManager
{
    // Случайные поля фона, которые создаёт BackGroundManagers по строке "R" файла декораций.
    // Каждое задаёт свои пределы в CreateField и выбор спрайта в ovverideRnd, как StoneMeteorFieldFar

    // Пыль перед игровым полем
    class Dust : RandomDecorations
    {
        public Dust(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
        }

        protected override void CreateField()
        {
            Dusts = intencity;
            decType = Decorations.DecType.Dust;
            dRectangle = backGroundManager.smallStar;
            minSpeed.X = -700;
            minSpeed.Y = -10;
            maxSpeed.X = -500;
            maxSpeed.Y = 10;
            maxPosition.X = 1380;
            maxPosition.Y = 720;
            minPosition.X = 1285;
            minPosition.Y = 0;
            minAcelleration = maxAcelleration = Vector2.Zero;
            minscale.X = minscale.Y = 0.3f; maxscale.X = maxscale.Y = 1f;
            minAlpha = 0.2f;
            maxAlpha = 0.6f;
            layer = 8;
        }

        protected override void ovverideRnd()
        {
            dScale.X = dScale.Y;
        }
    }

    // Звёзды
    class Stars : RandomDecorations
    {
        Rectangle[] stars;

        public Stars(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
            stars = new Rectangle[] { backGroundManager.star1, backGroundManager.star2, backGroundManager.star3, backGroundManager.star4, backGroundManager.star5 };
        }

        protected override void CreateField()
        {
            Dusts = intencity;
            decType = Decorations.DecType.Normal;
            minSpeed.X = -20;
            minSpeed.Y = 0;
            maxSpeed.X = -10;
            maxSpeed.Y = 0;
            maxPosition.X = 1380;
            maxPosition.Y = 720;
            minPosition.X = 1285;
            minPosition.Y = 0;
            minAcelleration = maxAcelleration = Vector2.Zero;
            minscale.X = minscale.Y = 0.1f; maxscale.X = maxscale.Y = 0.4f;
            minAlpha = 0.5f;
            maxAlpha = 1f;
            layer = 0;
        }

        protected override void ovverideRnd()
        {
            dScale.X = dScale.Y;
            dRectangle = stars[(int)Helper.Rand(0, 4.99f)];
        }
    }

    // Дальние мерцающие звёзды
    class FarStars : RandomDecorations
    {
        public FarStars(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
        }

        protected override void CreateField()
        {
            Dusts = intencity;
            decType = Decorations.DecType.FarStarsFlick;
            dRectangle = backGroundManager.smallStar;
            minSpeed.X = -5;
            minSpeed.Y = 0;
            maxSpeed.X = -2;
            maxSpeed.Y = 0;
            maxPosition.X = 1380;
            maxPosition.Y = 720;
            minPosition.X = 1285;
            minPosition.Y = 0;
            minAcelleration = maxAcelleration = Vector2.Zero;
            minscale.X = minscale.Y = 0.2f; maxscale.X = maxscale.Y = 0.6f;
            minAlpha = 0.3f;
            maxAlpha = 1f;
            layer = 0;
        }

        protected override void ovverideRnd()
        {
            dScale.X = dScale.Y;
        }
    }

    // Быстрые частицы-царапины
    class DustParticles : RandomDecorations
    {
        public DustParticles(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
        }

        protected override void CreateField()
        {
            Dusts = intencity;
            decType = Decorations.DecType.Dust;
            dRectangle = backGroundManager.Scrathes1;
            minSpeed.X = -1000;
            minSpeed.Y = 0;
            maxSpeed.X = -800;
            maxSpeed.Y = 0;
            maxPosition.X = 1380;
            maxPosition.Y = 720;
            minPosition.X = 1285;
            minPosition.Y = 0;
            minAcelleration = maxAcelleration = Vector2.Zero;
            minscale.X = minscale.Y = 0.5f; maxscale.X = maxscale.Y = 1f;
            minAlpha = 0.1f;
            maxAlpha = 0.4f;
            layer = 8;
        }

        protected override void ovverideRnd()
        {
            dScale.X = dScale.Y;
        }
    }

    // Поле из набора спрайтов: метеориты, базы, обломки роботов
    class SpriteField : RandomDecorations
    {
        protected Rectangle[] sources;
        protected int count;
        protected float scaler = 0.91f.FixX();

        public SpriteField(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
        }

        protected void CreateField(float minScale, float maxScale, float speedX, float speedY, int layer, bool sunMask)
        {
            Dusts = intencity;
            decType = Decorations.DecType.Normal;
            dRectangle = sources[0];
            minSpeed.X = -speedX;
            minSpeed.Y = -speedY;
            maxSpeed.X = speedX;
            maxSpeed.Y = speedY;
            maxPosition.X = 2560;
            maxPosition.Y = 720;
            minPosition.X = 1280 + 5;
            minPosition.Y = 0;
            minAcelleration = maxAcelleration = Vector2.Zero;
            maxRotation = 0;
            minRotation = 360;
            minscale.X = minscale.Y = minScale; maxscale.X = maxscale.Y = maxScale;
            maxAlpha = 1;
            minAlpha = 1;
            this.layer = layer;
            this.sunMask = sunMask;
        }

        protected override void ovverideRnd()
        {
            dScale.X = dScale.Y;
            dRectangle = sources[(int)Helper.Rand(0, count - 0.01f)];
            speedKoef = dScale.X / scaler * Helper.Rand(0.9f, 1.1f) * 2;
            dRotaionSpeed = speedKoef;
            if (Helper.TrueOrFalse()) dRotaionSpeed *= -1;
        }
    }

    class StoneMeteorField : SpriteField
    {
        public StoneMeteorField(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
            sources = backGroundManager.stoneMeteors;
            count = 10;
        }

        protected override void CreateField()
        {
            CreateField(0.3f, 0.6f, 60, 30, 7, true);
        }
    }

    class IronMeteorField : SpriteField
    {
        public IronMeteorField(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
            sources = backGroundManager.ironMeteors;
            count = 10;
        }

        protected override void CreateField()
        {
            CreateField(0.3f, 0.6f, 60, 30, 7, true);
        }
    }

    class RobotBasesField : SpriteField
    {
        public RobotBasesField(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
            sources = backGroundManager.RobotBase;
            count = 2;
        }

        protected override void CreateField()
        {
            CreateField(0.5f, 0.8f, 25, 5, 5, true);
        }

        protected override void ovverideRnd()
        {
            base.ovverideRnd();
            dRotaionSpeed = 0;
            dRotation = 0;
        }
    }

    class RobotBasesFieldFar : SpriteField
    {
        public RobotBasesFieldFar(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
            sources = backGroundManager.RobotBaseFar;
            count = 2;
        }

        protected override void CreateField()
        {
            CreateField(0.3f, 0.5f, 10, 3, 0, false);
        }

        protected override void ovverideRnd()
        {
            base.ovverideRnd();
            dRotaionSpeed = 0;
            dRotation = 0;
        }
    }

    class RobotTrashField : SpriteField
    {
        public RobotTrashField(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
            sources = backGroundManager.RobotTrash;
            count = 10;
        }

        protected override void CreateField()
        {
            CreateField(0.4f, 0.8f, 60, 30, 7, true);
        }
    }

    class RobotTrashFieldFar : SpriteField
    {
        public RobotTrashFieldFar(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
            sources = backGroundManager.RobotTrashFar;
            count = 10;
        }

        protected override void CreateField()
        {
            CreateField(0.05f, 0.15f, 25, 15, 5, false);
        }
    }
}
