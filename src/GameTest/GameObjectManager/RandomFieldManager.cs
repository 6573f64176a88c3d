using System;
using System.Collections.Generic;
using GameTest.GameObject.RandomObjects;
using Microsoft.Xna.Framework;

namespace GameTest.GameObjectManager
{
    class RandomFieldManager
    {
        public enum FieldType
        {
            MeteorShower
        }
        List<RandomField> ListOfField;
        EnemyManager enemyManager;

        private enum RandomCommands
        {
            Stop,
            Start,
            Intensity,
            None,
        }

        /// <summary>
        /// Read cursor shared by CreateField and EditField. Each call resets it to 3, so entries 0
        /// to 2 of element are never read.
        /// </summary>
        int i;
        private RandomField fieldType;
        private int layer;
        private int dir;
        private float speed;
        private float intencity;
        private Rectangle spawnRect;

        public RandomFieldManager(EnemyManager enemyManager)
        {
            ListOfField = new List<RandomField>();
            this.enemyManager = enemyManager;
        }

        /// <summary>
        /// Добавляет к списку новое скрипт-поле
        /// </summary>
        /// <param name="element">В массиве элементов, определяющих вид скрипт-поля. MeteorShower</param>
        public void CreateField(string[] element)
        {
            // Layout from index 3: type, layer, direction, speed, intensity, then an optional X,
            // Y, width and height. Every number goes through Convert.ToInt32, so text that is not
            // a whole number throws FormatException.
            i = 3;
            fieldType = StringToField(element[i++]);
            // The field joins the list before AddField runs, so it stays listed even if AddField
            // throws.
            ListOfField.Add(fieldType);
            layer = Convert.ToInt32(element[i++]);
            dir = Convert.ToInt32(element[i++]);
            speed = Convert.ToInt32(element[i++]);
            intencity = Convert.ToInt32(element[i++]);
            /* Необязательные элементы задают область спавна:
             * 1. X.
             * 2. Y.
             * 3. Ширина.
             * 4. Высота.
             * Если их нет, используется область по умолчанию.
             */
            spawnRect = new Rectangle(1480, 0, 200, 720);
            // Any entry past index 7 starts the rectangle, and then all four values must be
            // present or the read throws IndexOutOfRangeException.
            if (element.Length > i)
            {
                spawnRect.X = Convert.ToInt32(element[i++]);
                spawnRect.Y = Convert.ToInt32(element[i++]);
                spawnRect.Width = Convert.ToInt32(element[i++]);
                spawnRect.Height = Convert.ToInt32(element[i++]);
            }
            fieldType.AddField(layer, enemyManager, dir, speed, intencity, spawnRect);
        }
        /// <summary>
        /// Находит первый объект типа RandomField среди объектов в ListOfField
        /// </summary>
        /// <param name="element">Массив состоящий из параметров. Первый параметр - тип команды для объекта, второй уровень слоя объекта</param>
        public void EditField(string[] element)
        {
            i = 3;
            // Unrecognised commands fall through and change nothing.
            switch (element[i++])
            {
                case "Stop":
                    ListOfField[FindLayer(Convert.ToInt32(element[i++]))].Active = false;
                    break;
                case "Start":
                    ListOfField[FindLayer(Convert.ToInt32(element[i++]))].Active = true;
                    break;
                case "Intencity":
                    // The indexer on the left, with its layer argument, is evaluated before the
                    // right side. So element[4] is the layer and element[5] the rate: a rate of 30
                    // gives 60000 / 30 = 2000, and a rate of 0 gives float infinity.
                    ListOfField[FindLayer(Convert.ToInt32(element[i++]))].intencity = 60000f/Convert.ToInt32(element[i++]);
                    break;
                case "Movement":
                    ListOfField[FindLayer(Convert.ToInt32(element[i++]))].SetMovement(Convert.ToInt32(element[i++]), Convert.ToInt32(element[i++]));
                    break;
            }
        }
        /// <summary>
        /// Отдает номер спавна по его слою.
        /// </summary>
        /// <param name="l">Слой с которого нужно вытащить спавн</param>
        /// <returns></returns>
        private int FindLayer(int l)
        {
            // This local i shadows the field, so calling FindLayer in the middle of EditField
            // leaves the parse cursor alone.
            for (int i = 0; i < ListOfField.Count; i++)
            {
                if (ListOfField[i].layer == l)
                    return i;
            }
            // The first match wins when layers repeat. An unknown layer falls back to index 0, and
            // on an empty list the caller's indexing throws ArgumentOutOfRangeException.
            return 0;
        }
        public void Clear()
        {
            ListOfField.Clear();
        }
        /// <summary>
        /// Update all fields
        /// </summary>
        /// <param name="miliseconds">Gone time</param>
        public void Update(float miliseconds)
        {
            for (int i = 0; i < ListOfField.Count; i++)
            {
                ListOfField[i].Update(miliseconds);
            }
        }

        private RandomField StringToField(string a)
        {
            // "MeteorStandart" and any unknown name both produce MeteorShower.
            switch (a)
            {
                case "MeteorSmallNoY":
                    return new MeteorSmallNoY();
                case "MeteorStandart":
                    return new MeteorShower();
                case "MeteorSmall":
                    return new MeteorSmall();
                case "MeteorMedium":
                    return new MeteorMedium();
                case "MeteorMediumSmall":
                    return new MeteorMediumSmall();
                case "MeteorBig":
                    return new MeteorBig();
                default:
                    return new MeteorShower();
            }
        }
    }
}
