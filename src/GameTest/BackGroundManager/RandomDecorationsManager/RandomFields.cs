using Microsoft.Xna.Framework;
using GameTest.Utlities;

namespace GameTest.BackGroundManager.RandomDecorationsManager
{
    // Случайные поля фона, которые создаёт BackGroundManagers по строке "R" файла декораций.
    // Каждое задаёт свои пределы в CreateField и выбор спрайта в ovverideRnd, как StoneMeteorFieldFar

    // Поле из одного спрайта, появляется у правого края: пределы скорости, размера и прозрачности
    class PlainField : RandomDecorations
    {
        public PlainField(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
        }

        protected void CreateField(Decorations.DecType type, float minSpeedX, float maxSpeedX, float speedY, float minScale, float maxScale, float minAlpha, float maxAlpha, int layer)
        {
            Dusts = intencity;
            decType = type;
            minSpeed.X = minSpeedX;
            minSpeed.Y = -speedY;
            maxSpeed.X = maxSpeedX;
            maxSpeed.Y = speedY;
            maxPosition.X = 1380;
            maxPosition.Y = 720;
            minPosition.X = 1285;
            minPosition.Y = 0;
            minAcelleration = maxAcelleration = Vector2.Zero;
            minscale.X = minscale.Y = minScale; maxscale.X = maxscale.Y = maxScale;
            this.minAlpha = minAlpha;
            this.maxAlpha = maxAlpha;
            this.layer = layer;
        }

        protected override void ovverideRnd()
        {
            dScale.X = dScale.Y;
        }
    }

    // Пыль перед игровым полем
    class Dust : PlainField
    {
        public Dust(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
        }

        protected override void CreateField()
        {
            dRectangle = backGroundManager.smallStar;
            CreateField(Decorations.DecType.Dust, -700, -500, 10, 0.3f, 1f, 0.2f, 0.6f, 8);
        }
    }

    // Звёзды
    class Stars : PlainField
    {
        Rectangle[] stars;

        public Stars(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
            stars = new Rectangle[] { backGroundManager.star1, backGroundManager.star2, backGroundManager.star3, backGroundManager.star4, backGroundManager.star5 };
        }

        protected override void CreateField()
        {
            CreateField(Decorations.DecType.Normal, -20, -10, 0, 0.1f, 0.4f, 0.5f, 1f, 0);
        }

        protected override void ovverideRnd()
        {
            base.ovverideRnd();
            dRectangle = stars[(int)Helper.Rand(0, 4.99f)];
        }
    }

    // Дальние мерцающие звёзды
    class FarStars : PlainField
    {
        public FarStars(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
        }

        protected override void CreateField()
        {
            dRectangle = backGroundManager.smallStar;
            CreateField(Decorations.DecType.FarStarsFlick, -5, -2, 0, 0.2f, 0.6f, 0.3f, 1f, 0);
        }
    }

    // Быстрые частицы-царапины
    class DustParticles : PlainField
    {
        public DustParticles(BackGroundManagers backGroundManager)
            : base(backGroundManager)
        {
        }

        protected override void CreateField()
        {
            dRectangle = backGroundManager.Scrathes1;
            CreateField(Decorations.DecType.Dust, -1000, -800, 0, 0.5f, 1f, 0.1f, 0.4f, 8);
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
