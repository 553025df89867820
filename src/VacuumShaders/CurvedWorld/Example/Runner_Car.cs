/*
 * Spawns a car at a random x within ±3.5 and an integer z from 140 to 239, with a speed factor of
 * 2 to 6. Each physics step it moves the car along the manager's shared moveVector and speed. Once
 * the car falls below y -15, it hands itself to the manager for destruction.
 */
using UnityEngine;
using System;

namespace VacuumShaders.CurvedWorld.Example
{
    [AddComponentMenu("")]
    public class Runner_Car : MonoBehaviour
    {
        Rigidbody rigidBody;

        public float speed = 1;

        void Start()
        {
            rigidBody = GetComponent<Rigidbody>();

            transform.position = new Vector3(UnityEngine.Random.Range(-3.5f, 3.5f), 1, UnityEngine.Random.Range(140, 240));
            speed = UnityEngine.Random.Range(2f, 6f);
        }

        void FixedUpdate()
        {
            rigidBody.MovePosition(transform.position + Runner_SceneManager.moveVector * Runner_SceneManager.get.speed * Time.deltaTime * speed);

            if (transform.position.y < -15)
                Runner_SceneManager.get.DestroyCar(this);
        }
    }
}
